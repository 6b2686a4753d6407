/*
 * Describes one file attached to an order: its id, type, names, title and a Link string; nothing
 * here checks or fetches the link.
 */
namespace MobileDriver.Models.Order
{
    public class OrderAttachmentData
    {
        public int AttachmentID { get; set; }

        public string FileType { get; set; }

        public string FileName { get; set; }

        public string Title { get; set; }

        public string FileTitleType { get; set; }

        public string Link { get; set; }
    }
}
