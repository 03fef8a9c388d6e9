/*
 * Base record type: its virtual ID hooks return -1, do nothing, or return an empty string until a
 * subclass overrides them.
 */
using System.Collections.Generic;

namespace SAModEditor
{
    public class SAData
    {
        public virtual int GetID()
        {
            return -1;
        }
        public virtual void SetID(int id)
        {

        }
        public virtual int NewID<T>(List<T> list)
        {
            return -1;
        }
        public virtual string GetIDName()
        {
            return "";
        }
    }
}
