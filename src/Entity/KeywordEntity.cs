/*
 * Keyword id and name, bound as value and display members by the keyword list.
 */
namespace BaiDuSys.Entity
{
    /// <summary>
    /// 关键词实体
    /// </summary>
    public class KeywordEntity
    {
        public string KeywordId { get; set; }

        public string KeywordName { get; set; }
    }
}
