/*
 * The update-type codes of LinkedIn network updates that LinkedInParser tells apart.
 */
namespace PelnoTro.SocialMedia.LinkedIn.Internal
{
    internal static class LinkedInNewconnection { public const string TYPE = "CONN"; }

    internal static class LinkedInNewGroup { public const string TYPE = "NCON"; }

    internal static class LinkedInNewsArticle { public const string TYPE = "CCEM"; }

    internal static class LinkedInShare { public const string TYPE = "SHAR"; }

    internal static class LinkedInStatus { public const string TYPE = "STAT"; }

    internal static class LinkedInJoinedGroup { public const string TYPE = "JGRP"; }

    internal static class LinkedInStartedGroup { public const string TYPE = "SGRP"; }

    internal static class LinkedInPhotoUpdate { public const string TYPE = "PHOT"; }

    internal static class LinkedInPhotoTag { public const string TYPE = "PHTG"; }

    internal static class LinkedInRecommendationReceived1 { public const string TYPE = "PREC"; }

    internal static class LinkedInRecommendationReceived2 { public const string TYPE = "SVPR"; }

    internal static class LinkedInNewJob { public const string TYPE = "JOBP"; }

    internal static class LinkedInStartedFollowingCompany { public const string TYPE = "MSFC"; }

    internal static class LinkedInMemberUpdate { public const string TYPE = "PRFX"; }

    internal static class LinkedInPictureShow { public const string TYPE = "PICT"; }

    internal static class LinkedInApplicationUpdate { public const string TYPE = "APPM"; }

    internal static class LinkedInDigest
    {
        public const string ACTION1 = "VIRL";
        public const string ACTION2 = "CMPY";
        public const string ACTION3 = "APPS";
    }
}
