using System;
using System.Collections.Generic;

namespace Schedulle2010
{
    /// <summary>
    /// An event of a schedule, and the static calls the forms make, each handed on to clsDbLayer.
    /// </summary>
    public class clsEvent
    {
        public int IdEvent { get; set; }
        public string ScheculleName { get; set; }
        public short SceneNumber { get; set; }
        public string Description { get; set; }
        public DateTime TimeMoment { get; set; }
        public byte PresetNumber { get; set; }
        public bool Selected { get; set; }
        public string DayOfWeek { get; set; }

        public static bool GetAllEventsBySchedulle(string schName, ref List<clsEvent> lstEvnt)
        {
            return clsDbLayer.DataLayer_GetAllEventsBySchedulle(schName, ref lstEvnt);
        }

        public static bool GetEventDataById(ref clsEvent clsEvnt, int idEvent)
        {
            return clsDbLayer.DataLayer_GetEventDataById(ref clsEvnt, idEvent);
        }

        public static bool IsEventTimeDuplicated(clsEvent evnt, ref bool isDuplicated)
        {
            return clsDbLayer.DataLayer_IsEventTimeDuplicated(evnt, ref isDuplicated);
        }

        public static bool AddEvent(clsEvent clsEvnt, ref int idNewEvent)
        {
            return clsDbLayer.DataLayer_AddEvent(clsEvnt, ref idNewEvent);
        }

        public static bool UpdateEvent(clsEvent clsEvnt)
        {
            return clsDbLayer.DataLayer_UpdateEvent(clsEvnt);
        }

        public static bool DeleteEvent(int idEvent)
        {
            return clsDbLayer.DataLayer_DeleteEvent(idEvent);
        }
    }
}
