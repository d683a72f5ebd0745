/*
 * Reads a recommendation update's XML into a LinkedInRecommendationUpdate. The constructor locates
 * the recommendation element once. InitContent then copies the given flag and a list built from
 * the nested recommendation elements, with each person resolved through PersonCache. If no element
 * was found, InitContent leaves the post unchanged.
 */
using ElleLia.SocialMedia.LinkedIn;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace PelnoTro.SocialMedia.LinkedIn
{
    internal class PRECPaser
    {
        private readonly XElement _xml;
        private XElement _xmlRecomendation;
        private readonly bool _isGive;
        public PRECPaser(XElement xml)
        {
            _xml = xml;
            _isGive = GetRecommendationType();
        }

        private bool GetRecommendationType()
        {
            // First() throws InvalidOperationException when the XML has no "recommendation"
            // descendant.
            _xmlRecomendation = _xml.Descendants("recommendation")
                .First().Descendants("edit-recommendation").FirstOrDefault();
            if (_xmlRecomendation != null) return true;

            var xNewRecommendation = _xml.Descendants("new-recommendation").FirstOrDefault();
            _xmlRecomendation = xNewRecommendation == null
                ? null
                : xNewRecommendation.Descendants("recommendation").FirstOrDefault();
            return _xmlRecomendation == null ? false : false;
        }

        public void InitContent(LinkedInRecommendationUpdate post)
        {
            if (post == null || _xmlRecomendation == null)
            {
                return;
            }

            post.IsGiven = _isGive;
            post.Recommendations = FillRecommendations();
        }

        /// <summary>
        /// Returns null when no element was located. Otherwise it builds one entry per nested
        /// "recommendation" element.
        /// </summary>
        private List<LinkedInRecommendation> FillRecommendations()
        {
            if (_xmlRecomendation == null)
            {
                return null;
            }

            var res = new List<LinkedInRecommendation>();
            foreach (var xRecommendation in _xmlRecomendation.Descendants("recommendation"))
            {
                // Explicit string casts give null for missing elements, but a missing
                // "recommendation-type" throws NullReferenceException when its "code" child is
                // read.
                var xRec = new LinkedInRecommendation
                {
                    Id = (string)xRecommendation.Element("id"),
                    Type = (string)xRecommendation.Element("recommendation-type").Element("code")
                };
                // The recommendee element is read when the recommendation is given, otherwise the
                // recommender element. Either way the person is stored in Recommendee.
                xRec.Recommendee = GetPerson(xRecommendation.Element(_isGive ? "recommendee" : "recommender"));
                xRec.Snippet = (string)xRecommendation.Element("recommendation-text");
                xRec.WebUrl = (string)xRecommendation.Element("web-urlDeprecate");
                res.Add(xRec);
            }
            return res;
        }

        private LinkedInUser GetPerson(XElement person)
        {
            var user = PersonCache.GetPerson(person);
            return user;
        }
    }
}
