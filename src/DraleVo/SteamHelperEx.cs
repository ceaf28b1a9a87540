using Steamworks.Ugc;

namespace DraleVo
{
    public static class SteamHelperEx
    {
        /// <summary>
        /// True for no item or an item without a valid id.
        /// </summary>
        public static bool IsEmpty(Item item)
        {
            return item == null || item.Id.Value == 0;
        }
    }
}
