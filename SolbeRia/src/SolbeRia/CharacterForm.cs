/*
 * Shows a dialog for picking a special character from a scrollable grid, and keeps one shared
 * instance in a static field that Create reuses until that form is disposed. Arrow, page, Home,
 * End and Return keys act on the hosted CharacterList, and CheckScroll then scrolls the
 * highlighted cell into view. When the list raises OnCharacter, the code is stored in
 * CurrentCharacter, the result is set to OK and the form closes.
 */
using System;
using SolbeRia.Art;
using SolbeRia.Languages;
using SolbeRia.Menus;

namespace SolbeRia;

public class CharacterForm : HCForm
{
    /// <summary>
    /// The only instance Create hands out; the Disposed handler sets it back to null, so the next
    /// Create builds a new form.
    /// </summary>
    private static CharacterForm? MyForm;

    public static CharacterForm Create()
    {
        if (MyForm == null)
        {
            MyForm = new();
            MyForm.Disposed += MyForm_Disposed;
        }
        else
        {
            MyForm.LoadMax();
        }
        return MyForm;
    }

    private static void MyForm_Disposed(object? sender, EventArgs e)
    {
        MyForm = null;
    }

    /// <summary>
    /// Code of the character the list reported, or -1 until one is picked; the caller reads it
    /// after an OK result.
    /// </summary>
    public int CurrentCharacter = -1;
    private CharacterList MyList = new();
    private ScrollControl MyScroll = new(false);

    public CharacterForm()
        : base(true, false)
    {
        Rendering = false;
        Text = Lang.Get("SpecialCharacters");
        Icon = ImageManager.GetIconFromImage(Icons.Text);
        Controls.Add(MyScroll);
        MyScroll.Control = MyList;
        SetInnerSize(new HCSize(300, 300));
        CenterParent();
        LoadMax(true);
        CyratroSettings.OnLanguageChanged += CyratroSettings_OnLanguageChanged;
        ArtTools.OnInterfaceSizeChanged += Art_OnInterfaceSizeChanged;
        Disposed += CharacterForm_Disposed;
        MyList.OnCharacter += MyList_OnCharacter;
        Rendering = true;
    }

    protected override bool OnBaseCmdKeyPressed(ShortcutKey keyData)
    {
        if (keyData.IsDown)
        {
            MyList.GoDown(1);
            CheckScroll();
            return true;
        }
        else if (keyData.IsUp)
        {
            MyList.GoUp(1);
            CheckScroll();
            return true;
        }
        else if (keyData.IsPageDown)
        {
            // A page is the visible inner height divided by the cell size, minus one row, but
            // never less than 5 rows. For example, ToolButtonL 40 gives a 24-pixel cell, and a
            // 300-pixel height gives 12 - 1 = 11 rows.
            int H = (int)(ArtTools.ToolButtonL * 0.6);
            MyList.GoDown(Math.Max(5, InnerBounds.Height / H - 1));
            CheckScroll();
            return true;
        }
        else if (keyData.IsPageUp)
        {
            int H = (int)(ArtTools.ToolButtonL * 0.6);
            MyList.GoUp(Math.Max(5, InnerBounds.Height / H - 1));
            CheckScroll();
            return true;
        }
        else if (keyData.IsLeft)
        {
            MyList.GoLeft();
            CheckScroll();
            return true;
        }
        else if (keyData.IsRight)
        {
            MyList.GoRight();
            CheckScroll();
            return true;
        }
        else if (keyData.IsHome)
        {
            MyList.GoHome();
            CheckScroll();
            return true;
        }
        else if (keyData.IsEnd)
        {
            MyList.GoEnd();
            CheckScroll();
            return true;
        }
        else if (keyData.IsReturn)
        {
            MyList.Choose();
            CheckScroll();
            return true;
        }
        return false;
    }

    private void CheckScroll()
    {
        // Finds the row of the highlighted code using the list's cell size, then asks the scroll
        // host to show a one-cell box at that row. For example, with a cell of 24, an inner width
        // of 300 and a 17-pixel scroll bar, 283 / 24 floors to 11 columns, and code 100 lies on
        // row floor(68 / 11) = 6, so y = 144.
        int H = (int)(ArtTools.ToolButtonL * 0.6);
        int W = (int)Math.Floor((InnerBounds.Width - SystemInformation.VerticalScrollBarWidth) / (double)H);
        int Line = (int)Math.Floor((MyList.CurrentCharacter - 32) / (double)W);
        MyScroll.ShowBox(new HCRectangle(0, Line * H, H, H));
    }

    private void MyList_OnCharacter(int Value)
    {
        CurrentCharacter = Value;
        DialogResult = DialogResult.OK;
        Close();
    }

    private void CyratroSettings_OnLanguageChanged()
    {
        Text = Lang.Get("SpecialCharacters");
    }

    private void Art_OnInterfaceSizeChanged()
    {
        SetInnerSize(new HCSize(300, 300));
    }

    private void CharacterForm_Disposed(object? sender, EventArgs e)
    {
        // These handlers sit on static events, which would otherwise keep referencing this form
        // after it is disposed.
        CyratroSettings.OnLanguageChanged -= CyratroSettings_OnLanguageChanged;
        ArtTools.OnInterfaceSizeChanged -= Art_OnInterfaceSizeChanged;
    }

    protected override void OnResize(EventArgs e)
    {
        Rendering = false;
        MyScroll.Bounds = InnerBounds;
        base.OnResize(e);
        Rendering = true;
    }
}
