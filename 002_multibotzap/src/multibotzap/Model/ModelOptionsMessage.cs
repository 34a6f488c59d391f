/*
 * Message send options wrapping link-preview flags and an integer richPreviewType value.
 */
namespace multibotzap.Model
{
    public class ModelOptionsMessage
    {
        public LinkPreview linkPreview { get; set; }
    }

    public class LinkPreview
    {
        public bool doNotPlayInline { get; set; }
        public bool isLoading { get; set; }
        public int richPreviewType { get; set; }

    }
}
