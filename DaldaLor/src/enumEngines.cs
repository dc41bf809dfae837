/*
 * Lists the document engines with fixed numeric values, each tagged with the display name it
 * shows.
 */
using System.ComponentModel.DataAnnotations;


namespace DaldaLor
{
    public enum enumEngines
    {
        [Display(Name = "AssureID Sentinel")]
        Acuant = 0,
        [Display(Name = "Drarimex")]
        Drarimex = 1,
        [Display(Name = "Sharesoft")]
        SHARESOFT = 2,
        [Display(Name = "Fensanix")]
        FensanixEngine = 3,
    }
}
