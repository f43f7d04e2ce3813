/*
 * Listing request for one numbered sales channel with a list of announcements, each tying a seller
 * and listing type to a product sku, name and description; DataAnnotations validation rejects any
 * null string or list.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace CLASSE.Plug4Market
{
    public class CL_Announcements
    {
        [Required]
        public int saleChannel { get; set; }

        [Required]
        public List<Announcements> announcements { get; set; }

        public class Announcements
        {
            [Required]
            public string sellerId { get; set; }

            [Required]
            public string listingType { get; set; }

            [Required]
            public string sku { get; set; }

            [Required]
            public string description { get; set; }

            [Required]
            public string productName { get; set; }
        }
    }
}
