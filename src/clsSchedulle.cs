using System;

namespace Schedulle2010
{
    /// <summary>
    /// A schedule: its name and description, and the static calls the forms make, each handed on
    /// to clsDbLayer.
    /// </summary>
    public class clsSchedulle
    {
        public string SchedulleName { get; set; }
        public string SchedulleDescription { get; set; }

        public static bool GetSchedulleByName(ref clsSchedulle sch, string schName)
        {
            return clsDbLayer.DataLayer_GetSchedulleByName(ref sch, schName);
        }

        public static bool IsSchedulleDuplicated(string schName, ref bool isDuplicated)
        {
            return clsDbLayer.DataLayer_IsSchedulleDuplicated(schName, ref isDuplicated);
        }

        public static bool AddSchedulle(string schName, string schDescription)
        {
            return clsDbLayer.DataLayer_AddSchedulle(schName, schDescription);
        }

        public static bool UpdateSchedulle(string originalSchedulle, string newSchedulleName, string newSchedulleDescription)
        {
            return clsDbLayer.DataLayer_UpdateSchedulle(originalSchedulle, newSchedulleName, newSchedulleDescription);
        }

        public static bool DeleteSchedulle(string schedulleName)
        {
            return clsDbLayer.DataLayer_DeleteSchedulle(schedulleName);
        }
    }
}
