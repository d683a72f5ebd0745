/*
 * Turns XML text holding LinkedIn network updates into typed post objects. Parse finds every
 * update element, hands each to CreateUpdate, drops the nulls it returns and sorts the rest by
 * Timestamp, largest first, while ParseSingle treats the root element itself as one update.
 * CreateUpdate has MakeUpdate pick a post class from the update-type text, fill the shared fields
 * and, for most types, the posting person, then runs a type-specific Insert method. Any exception
 * in that work yields null, so a malformed entry is skipped instead of failing the whole parse.
 */
using PelnoTro.SocialMedia.LinkedIn;
using PelnoTro.SocialMedia.LinkedIn.Internal;
using ElleLia.SocialMedia;
using ElleLia.SocialMedia.LinkedIn;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace PelnoTro.SocialMedia.LinkedIn
{
    public class LinkedInParser
    {
        /// <summary>
        /// Returns null when the update type is unknown, discarded or fails to parse;
        /// XElement.Parse itself throws on malformed XML, and that is not caught here.
        /// </summary>
        public LinkedInPost ParseSingle(string xml)
        {
            XElement root = XElement.Parse(xml);

            return CreateUpdate(root);
        }

        public IEnumerable<LinkedInPost> Parse(string xml)
        {
            List<LinkedInPost> updates = new List<LinkedInPost>();

            XElement root = XElement.Parse(xml);
            // Descendants matches update elements at any depth below the root, in document order.
            var updatesToParse = from update in root.Descendants("update")
                                 select update;

            foreach (var update in updatesToParse)
            {
                LinkedInPost m = CreateUpdate(update);
                if (m != null)
                {
                    updates.Add(m);
                }
            }

            // The list is built eagerly, so all parsing happens here; OrderByDescending is stable,
            // so updates with equal timestamps keep document order.
            return updates.OrderByDescending(i => i.Timestamp);
        }

        private LinkedInPost CreateUpdate(XElement item)
        {
            LinkedInPost update;
            try
            {
                // A missing update-type element makes Value throw, which the catch below turns
                // into null.
                string type = item.Element("update-type").Value;
                // MakeUpdate returns null for types it has no class for, and may also return null
                // when the posting person has no profile URL.
                update = MakeUpdate(type, item);

                switch (type)
                {
                    case LinkedInNewconnection.TYPE:
                        // A connection update that lists no people is dropped.
                        if (!InsertConnections(update, item))
                        {
                            update = null;
                        }
                        break;

                    case LinkedInDigest.ACTION1:
                    case LinkedInDigest.ACTION2:
                    case LinkedInDigest.ACTION3:
                        // discard digests
                        update = null;
                        break;


                    case LinkedInShare.TYPE:
                        InsertShare(update, item);
                        break;

                    case LinkedInStatus.TYPE:
                        InsertStatus(update, item);
                        break;

                    case LinkedInJoinedGroup.TYPE:
                    case LinkedInStartedGroup.TYPE:
                        if (!InsertGroups(update, item))
                        {
                            update = null;
                        }
                        break;

                    case LinkedInPhotoUpdate.TYPE:
                    case LinkedInProfileUpdate.TYPE:
                    case LinkedInPhotoTag.TYPE:
                        // discard profile updates
                        update = null;
                        break;

                    case LinkedInProfilePicUpdate.TYPE:
                        InsertPicUrl(update, item);
                        break;

                    case LinkedInRecommendationReceived1.TYPE:
                    case LinkedInRecommendationReceived2.TYPE:
                        InsertRecommendations(update, item);
                        break;

                    case LinkedInNewJob.TYPE:
                        InsertJob(update, item);
                        break;

                    case LinkedInStartedFollowingCompany.TYPE:
                        InsertStartFollowing(update, item);
                        break;

                    // MakeUpdate creates a LinkedInProfileUpdate for this type, so the cast passes
                    // a real object to the parser.
                    case LinkedInMemberUpdate.TYPE:
                        // Parse person update (new job, edu...)
                        var parser = new ProfParser(item);
                        parser.InitContent(update as LinkedInProfileUpdate);

                        break;

                    // These types keep only the generic properties and the person filled in by
                    // MakeUpdate.
                    case LinkedInNewGroup.TYPE:
                    case LinkedInNewsArticle.TYPE:
                    case LinkedInPictureShow.TYPE:
                    case LinkedInApplicationUpdate.TYPE:
                        break;

                    default:
                        update = null;
                        break;

                }
            }
            catch (Exception)
            {
                // Catches failures from any step, such as First on a missing element or Convert on
                // malformed text, so the caller sees null.
                update = null;
            }
            return update;
        }

        private void InsertGenericProperties(LinkedInPost update, XElement xml)
        {
            // Convert.ToInt64 of a null string gives 0, so a missing timestamp yields 0, while
            // non-numeric text throws FormatException.
            update.Timestamp = Convert.ToInt64((string)xml.Element("timestamp"));
            update.IdStr = (string)xml.Element("update-key");
            // Id is copied from Timestamp, so two updates with the same timestamp share an Id;
            // IdStr keeps the update key.
            update.Id = update.Timestamp;
            // Convert.ToBoolean of a null string gives false, so a missing flag reads as false;
            // text other than true or false throws.
            update.IsCommentable = Convert.ToBoolean((string)xml.Element("is-commentable"));
            update.IsLikable = Convert.ToBoolean((string)xml.Element("is-likable"));
            update.IsLiked = Convert.ToBoolean((string)xml.Element("is-liked"));
            // num-likes is only read for likable updates; otherwise NumLikes keeps its default.
            if (update.IsLikable)
            {
                update.NumLikes = Convert.ToInt32((string)xml.Element("num-likes"));
            }
        }

        private bool InsertPerson(LinkedInPost update, XElement xml)
        {
            // Get the update content and drill down to the person            
            XElement person = xml.Descendants("person").First();

            update.User = GetPerson(person);

            // An empty or null profile URL makes MakeUpdate discard the update.
            return !string.IsNullOrEmpty(update.User.ProfileUrl);
        }

        private void InsertStatus(LinkedInPost update, XElement xml)
        {
            var statusUpdate = update as LinkedInStatUpdate;

            // The variable holds the first status element; a missing status-full child leaves
            // CurrentStatus null.
            XElement person = xml.Descendants("status").First();
            statusUpdate.CurrentStatus = (string)person.Element("status-full");
        }

        private void InsertShare(LinkedInPost update, XElement xml)
        {
            LinkedInSharUpdate shareUpdate = (update as LinkedInSharUpdate);

            XElement content = xml.Descendants("share").First();
            XElement share = content.Element("content");
            XElement submiShare = share.Element("submitted-url");
            // Value throws when content has no description child, which drops the whole update.
            shareUpdate.Text = share.Element("description").Value;
            shareUpdate.User = GetPerson(content);

            // Without a submitted URL the share keeps only the description as Text; title, comment
            // and image are not read. For example, description A and comment B with no
            // submitted-url give Text A.
            if (submiShare == null)
            {
                return;
            }
            if (share.Element("title") != null)
            {
                shareUpdate.Title = share.Element("title").Value;
            }
            if (content.Element("comment") != null)
            {
                // A comment on the share replaces the description as the displayed text.
                shareUpdate.Text = content.Element("comment").Value;
            }
            if (share.Element("submitted-url") != null)
            {
                shareUpdate.SubmittedUrl = share.Element("submitted-url").Value;
            }
            if (share.Element("image-url") != null)
            {
                shareUpdate.SubmittedImageUrl = share.Element("image-url").Value;
            }
        }

        private bool InsertConnections(LinkedInPost update, XElement xml)
        {
            var connectionUpdate = update as LinkedInConnUpdate;

            // First throws when the update has no connections element, so such an update is
            // dropped through the catch in CreateUpdate.
            XElement connections = xml.Descendants("connections").First();
            connectionUpdate.Connections = GetConnectionList(xml);

            return connectionUpdate.Connections.Any();
        }

        private bool InsertGroups(LinkedInPost update, XElement xml)
        {
            LinkedInGroupUpdate groupUpdate = update as LinkedInGroupUpdate;

            XElement groups = xml.Descendants("groups").First();
            // The list comes from every groups element in the update, not only the first.
            groupUpdate.Groups = GetGroupList(xml);
            return groupUpdate.Groups.Any();
        }

        private void InsertRecommendations(LinkedInPost update, XElement xml)
        {
            // Delegates to the parser with the whole update element.
            var parser = new PRECPaser(xml);
            parser.InitContent(update as LinkedInRecommendationUpdate);
        }

        private void InsertPicUrl(LinkedInPost update, XElement xml)
        {
            var picUpdate = update as LinkedInProfilePicUpdate;
            // A missing picture-url element throws; a missing url child leaves PictureUrl null.
            picUpdate.PictureUrl = (string)xml.Descendants("picture-url").First().Element("url");
        }

        private void InsertJob(LinkedInPost update, XElement xml)
        {
            LinkedInJobUpdate jobUpdate = update as LinkedInJobUpdate;

            XElement job = xml.Descendants("job").First();
            // The user comes from the person inside the job element, since MakeUpdate skips the
            // generic person lookup for this type.
            jobUpdate.User = GetPerson(job.Element("person"));

            // Missing id, company or position children give null strings.
            jobUpdate.Job = new LinkedInJob()
            {
                Id = (string)job.Element("id"),
                Company = (string)job.Element("company"),
                Position = (string)job.Element("position")
            };
        }

        private void InsertStartFollowing(LinkedInPost update, XElement xml)
        {
            var startUpdate = update as LinkedInStartFollowingUpdate;

            // Uses the name of the first company element anywhere in the update.
            startUpdate.Company = (string)xml.Descendants("company").First().Element("name");
            XElement startFollowing = xml.Descendants("start-following").First();
            // As with jobs, the user is the person nested in start-following.
            startUpdate.User = GetPerson(startFollowing.Element("person"));
        }

        private LinkedInUser GetPerson(XElement person)
        {
            // All person elements go through PersonCache, including those in connection lists and
            // shares.
            return PersonCache.GetPerson(person);
        }

        private IList<LinkedInUser> GetConnectionList(XElement xmlPerson)
        {
            // Matches person elements at any depth below any connections element, in document
            // order.
            var connections = xmlPerson.Descendants("connections").Descendants("person");

            return connections.Select(GetPerson).ToList();
        }

        private IList<LinkedInMemberGroup> GetGroupList(XElement xmlPerson)
        {
            List<LinkedInMemberGroup> tempList = new List<LinkedInMemberGroup>();
            var groups = xmlPerson.Descendants("groups").Descendants("group");
            foreach (var grp in groups)
            {
                LinkedInMemberGroup gt = new LinkedInMemberGroup
                {
                    Id = (string)grp.Element("id"),
                    Name = (string)grp.Element("name"),
                };
                // Only the first site-group-url is used; without one, ProfileUrl stays unset.
                var ogc = grp.Descendants("site-group-url").FirstOrDefault();
                if (ogc != null)
                {
                    gt.ProfileUrl = (string)ogc.Element("url");
                }
                tempList.Add(gt);
            }

            return tempList;
        }

        private LinkedInPost MakeUpdate(string type, XElement xml)
        {
            LinkedInPost update;
            // Set to false for types whose Insert method reads the person from a nested element
            // instead.
            bool expectPerson = true;

            switch (type)
            {
                case LinkedInNewconnection.TYPE:
                    update = new LinkedInConnUpdate();
                    break;

                case LinkedInNewGroup.TYPE:
                    update = new LinkedInNconUpdate();
                    break;

                case LinkedInNewsArticle.TYPE:
                    update = new LinkedInCcemUpdate();
                    break;

                case LinkedInStatus.TYPE:
                    update = new LinkedInStatUpdate();
                    break;

                case LinkedInJoinedGroup.TYPE:
                case LinkedInStartedGroup.TYPE:
                    update = new LinkedInGroupUpdate();
                    break;
               
                case LinkedInPictureShow.TYPE:
                case LinkedInApplicationUpdate.TYPE:
                    update = new LinkedInAppUpdate();
                    break;

                case LinkedInProfilePicUpdate.TYPE:
                    update = new LinkedInProfilePicUpdate();
                    break;

                case LinkedInRecommendationReceived1.TYPE:
                case LinkedInRecommendationReceived2.TYPE:
                    update = new LinkedInRecommendationUpdate();
                    break;

                case LinkedInNewJob.TYPE:
                    update = new LinkedInJobUpdate();
                    expectPerson = false;
                    break;

                case LinkedInStartedFollowingCompany.TYPE:
                    update = new LinkedInStartFollowingUpdate();
                    expectPerson = false;
                    break;

                case LinkedInMemberUpdate.TYPE:
                    update = new LinkedInProfileUpdate();
                    break;

                case LinkedInShare.TYPE:
                    update = new LinkedInSharUpdate();
                    break;

                default:
                    update = null;
                    break;
            }

            // Generic properties are filled before the person check, and exceptions from either
            // step reach the catch in CreateUpdate.
            if (update != null)
            {
                InsertGenericProperties(update, xml);
                // Short-circuit evaluation skips InsertPerson when no person is expected;
                // otherwise an update whose first person lacks a profile URL becomes null.
                if (expectPerson && !InsertPerson(update, xml))
                {
                    update = null;
                }
            }

            return update;
        }
    }
}
