/*
 * A Windows Forms menu item whose click runs a replaceable callback that is given the click's
 * event arguments. Every constructor leads into the four-argument one, which sets the text,
 * shortcut and image, stores the callback, and then calls the overridable init to hook the click
 * handler and set the font.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using renritia.Interfaces;

namespace renritia.Components.Controls.Menu;

[Serializable]
public class dmMenuItem : ToolStripMenuItem, IMenuItem {

    private Action<EventArgs> mClickAction;

    public dmMenuItem() : this(string.Empty, null, Keys.None) {
    }

    public dmMenuItem(string inText) : this(inText, null, Keys.None) {
    }

    public dmMenuItem(string inText, object inImage, Keys inShortcutKeys) : this(inText, inImage, inShortcutKeys, null) {
    }

    public dmMenuItem(string inText, object inImage, Keys inShortcutKeys, Action<EventArgs> inClickAction) {
        Text = inText;
        ShortcutKeys = inShortcutKeys;
        SetImage(inImage);
        mClickAction = inClickAction;
        init();
    }

    protected virtual void init() {
        Click += ClickMethod;
        Font = new Font("Candara", 9.75F);
    }

    public dmMenuItem Clone() {
        // MemberwiseClone makes a shallow copy, so the clone shares the stored callback and any
        // other referenced objects.
        return (dmMenuItem) MemberwiseClone();
    }

    private void SetImage(object inImage) {
        // Only an object whose runtime type is exactly Bitmap is used; any other object leaves
        // Image unchanged.
        if (inImage != null && inImage.GetType().Equals(typeof(Bitmap))) {
            Image = (Bitmap) inImage;
        }
    }

    public Action<EventArgs> ClickAction {
        get {
            return mClickAction;
        }
        set {
            mClickAction = value;
        }
    }

    private void ClickMethod(object sender, EventArgs e) {
        if (mClickAction != null) {
            mClickAction.Invoke(e);
        }
    }
    
}
