/*
 * Site id and name, bound as value and display members by BindSites.
 */
namespace BaiDuSys.Entity
{
    /// <summary>
    /// 网址实体
    /// </summary>
    public class UrlEntity
    {
        public string UrlId { get; set; }

        public string UrlName { get; set; }
    }
}
