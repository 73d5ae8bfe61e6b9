/*
 * Named delegate types for the callbacks and events used across the library. The first part of
 * each name gives the return type, with V for void, and in most names the rest lists the parameter
 * types in order. Two delegates with the same parameters are still distinct types, so a method
 * fits either one, but a variable of one cannot be assigned to the other without wrapping.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia
{
    /// <summary>
    /// Carries the print document, the canvas, the area and an int page number, and returns a bool
    /// for the caller to act on.
    /// </summary>
    public delegate bool BoolDrawPage(HCPrintDocument Document, HCGraphics Canvas, Art.HCRectangle Bounds, int Page);
    public delegate bool BoolEmpty();
    public delegate bool BoolObject(object Value);
    public delegate bool BoolObjectObject(object Value1, object Value2);
    public delegate bool BoolObjectString(object Value1, string Value2);
    public delegate bool BoolString(string Value);

    public delegate int IntObjectString(object Value1, string Value2);

    public delegate object ObjectObject(object Value);

    /// <summary>
    /// Despite the Graphics in its name, its first parameter is an HCEvent; it maps one rectangle
    /// to another.
    /// </summary>
    public delegate Art.HCRectangle RectGraphicsRect(HCEvent e, Art.HCRectangle Box);
    public delegate Art.HCRectangle RectRect(Art.HCRectangle Box);

    /// <summary>
    /// Internal, so only code in this assembly can declare or accept it.
    /// </summary>
    internal delegate DialogResult ResEmpty();

    public delegate string[] StringArrayString(string Value1);

    public delegate void VBoolean(bool Value);
    public delegate void VBooleanIntInt(bool Value, int Value2, int Value3);
    public delegate void VControl(HCControl Value);
    public delegate void VDouble(double Value);
    public delegate void VEmpty();
    public delegate void VException(Exception err);
    public delegate void VFloat(float Value1);
    public delegate void VInt(int Value);
    public delegate void VIntInt(int Value1, int Value2);
    public delegate void VIntIntInt(int Value1, int Value2, int Value3);
    public delegate void VObject(object Value);
    public delegate void VObjectDrag(object Value, HCDragEvent drgevent);
    public delegate void VObjectInt(object Value1, int Value2);
    public delegate void VObjectKey(object Value, HCKeyEvent e);
    public delegate void VObjectMouse(object Value, HCMouseEvent e);
    public delegate void VObjectObject(object Value1, object Value2);
    public delegate void VObjectString(object Value1, string Value2);
    public delegate void VObjectStringControl(object Value1, string Value2, HCControl Value3);

    /// <summary>
    /// Its parameters carry an owner object, the owner's name and an event name; the Parse variant
    /// below adds a TextBoxParseTypes value.
    /// </summary>
    public delegate void VObjectStringString(object NewOwner, string NewOwnerName, string NewEvent);
    public delegate void VObjectStringStringParse(object NewOwner, string NewOwnerName, string NewEvent, TextBoxParseTypes ParseType);
    public delegate void VPoint(Art.HCPoint Value);

    public delegate void VPushToolbarButton(Menus.HCToolbarButton Button);
    public delegate void VString(string Value1);
    public delegate void VStringIntInt(string Value1, int Value2, int Value3);
    public delegate void VStringString(string Value1, string Value2);
    public delegate void VStringStringDic(string Value1, string Value2, Dictionary<string, string> Dic);
}
