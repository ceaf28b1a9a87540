/*
 * Sort orders for Steam list queries, each tagged with an EnumLocal display text.
 */
namespace DraleVo
{
    using BLCommon;

    public enum EnumSteamListSortOrder
    {
        [EnumLocal("Most Popular")]
        RankedByVote = 0,
        [EnumLocal("Most Recent")]
        RankedByPublicationDate = 1,
        [EnumLocal("Most Subscribed")]
        RankedByTotalUniqueSubscriptions = 2,
        [EnumLocal("Subscribed")]
        Subscribed = 3,
        /// <summary>
        /// Owner sits at 0xff, apart from the consecutive values 0 to 3.
        /// </summary>
        [EnumLocal("Owner")]
        Owner = 0xff
    }
}
