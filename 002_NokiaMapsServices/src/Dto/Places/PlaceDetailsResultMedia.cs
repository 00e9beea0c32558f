/*
 * Holds the media sections of a place-details result as three typed collections (images,
 * editorials and reviews), filled and read by a data contract serializer through the attributed
 * properties below.
 */
using System.Runtime.Serialization;

namespace Nokia.Maps.Services.Dto.Places
{
    [DataContract(Name = "PlaceDetailsResultMedia")]
    public class PlaceDetailsResultMedia
    {
        private MediaCollection<PlaceImage> images;
        private MediaCollection<PlaceEditorial> editorials;
        private MediaCollection<PlaceReview> reviews;

        /// <summary>
        /// The serializer matches these lowercase names against the payload keys. Since none of the
        /// members is marked required, a section missing from the payload leaves its property null
        /// rather than an empty collection.
        /// </summary>
        [DataMember(Name = "images")]
        public MediaCollection<PlaceImage> Images
        {
            get
            {
                return images;
            }

            set
            {
                images = value;
            }
        }

        [DataMember(Name = "editorials")]
        public MediaCollection<PlaceEditorial> Editorials
        {
            get
            {
                return editorials;
            }

            set
            {
                editorials = value;
            }
        }

        [DataMember(Name = "reviews")]
        public MediaCollection<PlaceReview> Reviews
        {
            get
            {
                return reviews;
            }

            set
            {
                reviews = value;
            }
        }
    }
}
