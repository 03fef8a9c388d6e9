/*
 * Pairs a recovery type, stored as an int, with a numeric value for editing in a property grid.
 */
using System;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace SAModEditor
{
    public class SAItemRec
    {
        public int type;
        public int value1;

        [DisplayName("类型")]
        public SAItemUseRecoveryType Type { get { return (SAItemUseRecoveryType)type; }set { type = (int)value; } }
        [DisplayName("数值")]
        public int Value { get { return value1; } set { value1 = value; } }
    }
    public enum SAItemUseRecoveryType
    {
        None,
        Exp,
        MagExp,
        GetMag,
        LifeRec,
        MagRec,
        ActionGage,
        AllRec
    }
}
