/*
 * Builds a tree of levels for one role, starting from the levels whose parent ID is 0 and marking
 * each node with whether the role is linked to that level.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Model;

namespace BLL
{
    public class Level
    {
        /// <summary>
        /// 获取部门树
        /// </summary>
        /// <returns></returns>
        public List<TreeModel> GetLevelTree(int RoleID)
        {
            return GetChildLevel(DAL.Level.GetChildLevel(0), RoleID);
        }

        public TreeModel GetLevelObj(Model.Level level, int RoleID)
        {
            TreeModel node = new TreeModel();
            node.id = level.ID;
            node.text = level.Name;
            node.children = GetChildLevel(DAL.Level.GetChildLevel(level.ID), RoleID).ToArray();
            // split is 1 when the role list holds an entry pairing this RoleID with this level,
            // otherwise 0.
            node.property = DAL.Role.GetLevelList().Count(x => x.RoleID == RoleID && x.LevelID == level.ID) == 0 ? new { split = 0 } : new { split = 1 };
            return node;
        }

        /// <summary>
        /// GetChildLevel and GetLevelObj call each other, one step per depth of the tree, so the
        /// recursion stops only at levels for which DAL returns no children.
        /// </summary>
        public List<TreeModel> GetChildLevel(List<Model.Level> levels, int RoleID)
        {
            return (from child in levels
                    select new TreeModel
                    {
                        id = child.ID,
                        text = child.Name,
                        children = DAL.Level.GetChildLevel(child.ID).Select(m2 => GetLevelObj(m2, RoleID)).ToArray(),
                        property = DAL.Role.GetLevelList().Count(x => x.RoleID == RoleID && x.LevelID == child.ID) == 0 ? new { split = 0 } : new { split = 1 }
                    }).ToList();
        }
    }
}
