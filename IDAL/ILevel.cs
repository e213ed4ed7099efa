/*
 * Contract for reading the direct children of one department level.
 */
using System.Collections.Generic;

namespace IDAL
{
    public interface ILevel
    {
        List<Model.Level> GetChildLevel(int ID);
    }
}
