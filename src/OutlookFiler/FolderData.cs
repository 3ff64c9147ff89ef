/*
 * Holds one mail folder's name, path and ids; ToString gives the path the list shows.
 */
namespace OutlookFiler
{
    public class FolderData
    {
        public string Name { get; set; }

        public string Path { get; set; }

        public string EntryId { get; set; }

        public string StoreId { get; set; }

        public override string ToString()
        {
            return Path;
        }
    }
}
