/*
 * Stand-in for the Google+ API client data types (Google.Apis.Plus.v1) and the old Google.Apis
 * request exception, which no registry here serves: only the members that
 * PelnoTro.SocialMedia reads. Plain data objects; JSON of the activities/people resources
 * fills them by property name (e.g. with Newtonsoft.Json).
 */
using System;
using System.Collections.Generic;

namespace Google
{
    public class SingleError
    {
        public string Reason { get; set; }
        public string Message { get; set; }
    }

    public class RequestError
    {
        public int Code { get; set; }
        public string Message { get; set; }
        public IList<SingleError> Errors { get; set; }
    }

    public class GoogleApiRequestException : Exception
    {
        public GoogleApiRequestException(string message) : base(message)
        {
        }

        public RequestError RequestError { get; set; }
    }
}

namespace Google.Apis.Plus.v1.Data
{
    public class Person
    {
        public string Id { get; set; }
        public string DisplayName { get; set; }
        public string Url { get; set; }
        public ImageData Image { get; set; }

        public class ImageData
        {
            public string Url { get; set; }
        }
    }

    public class Activity
    {
        public string Id { get; set; }
        public string Title { get; set; }
        public string Url { get; set; }
        public string Updated { get; set; }
        public ObjectData Object { get; set; }

        public class ObjectData
        {
            public string Content { get; set; }
            public string Url { get; set; }
            public IList<AttachmentsData> Attachments { get; set; }

            public class AttachmentsData
            {
                public string ObjectType { get; set; }
                public string DisplayName { get; set; }
                public string Content { get; set; }
                public string Url { get; set; }
                public ImageData Image { get; set; }
                public IList<ThumbnailsData> Thumbnails { get; set; }

                public class ImageData
                {
                    public string Url { get; set; }
                    public int? Width { get; set; }
                    public int? Height { get; set; }
                }

                public class ThumbnailsData
                {
                    public string Url { get; set; }
                    public ImageData Image { get; set; }
                }
            }
        }
    }
}
