/*
 * Category id and name, bound as value and display members by the setting forms.
 */
namespace BaiDuSys.Entity
{
    /// <summary>
    /// 分组实体
    /// </summary>
    public class CategoryEntity
    {
        public string CategoryId { get; set; }

        public string CategoryName { get; set; }
    }
}
