/*
 * Plain data holder for a role's gold, its storage limit and running total, its life, and an item
 * list kept as a string; it has no behavior of its own.
 */
using UnityEngine;
using LitJson;

namespace ZENDENOR
{
    public class RoleItems
    {
        public int gold;
        public int max_gold;//最大存储数量
        public int accumulated_gold;//累计存取数量
        public int life;
        public string item_list;
    }
}
