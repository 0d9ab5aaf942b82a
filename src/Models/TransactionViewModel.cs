/*
 * Carries the upload wizard's form data; a Field expression over a [Required] property adds
 * required validation to that form item.
 */
using System.ComponentModel.DataAnnotations;

namespace TelerikAspNetCoreApp394.Models
{
    public class TransactionViewModel
    {
        public string? FileVersion { get; set; }

        [Required]
        public string? FileDescription { get; set; }

        [Required]
        public string? BusinessReason { get; set; }

        public string? SourceUri { get; set; }
    }
}
