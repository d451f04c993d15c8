/*
 * Supplies white and two pale tints as static read-only colors; the protected constructor allows
 * construction only from subclasses.
 */
using System;
using System.Drawing;

namespace renritia.Components.Colors;

[Serializable]
public class dmColor {

    protected dmColor() {
    }
    
    public static Color dmWhite {
        get { return Color.White; }
    }

    public static Color dmGreen {
        get { return Color.FromArgb(192, 255, 192); }
    }

    public static Color dmRed {
        get { return Color.FromArgb(255, 192, 192); }
    }

}
