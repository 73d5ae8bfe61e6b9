/*
 * Holds a static name-to-object table and three static events. ChangeValue, ChangeItem and
 * ChangeThreadValue only raise their event, and do nothing when no handler is attached.
 */
using System.Collections.Generic;

namespace SolbeRia;
public class GlobalChange
{
    private static Dictionary<string, object> MyItems = new();

    public static event VObjectString? OnValueChanged;

    public static event VObjectString? OnThreadValueChanged;

    public static event VString? OnItemChanged;

    public static void ChangeValue(object NewObject, string Value)
    {
        if (OnValueChanged != null)
        {
            OnValueChanged(NewObject, Value);
        }
    }

    public static void ChangeItem(string Value)
    {
        if (OnItemChanged != null)
        {
            OnItemChanged(Value);
        }
    }

    public static void ChangeThreadValue(object NewObject, string Value)
    {
        if (OnThreadValueChanged != null)
        {
            OnThreadValueChanged(NewObject, Value);
        }
    }

    public static object? Get(string Name)
    {
        // A name that is not stored gives null.
        return MyItems.ContainsKey(Name) ? MyItems[Name] : null;
    }

    public static void Set(string Name, object? NewItem)
    {
        // A null value removes the name and raises OnItemChanged only if the name was present. A
        // value that Equals the stored one changes nothing; a new or different value is stored and
        // raises OnItemChanged with the name.
        if (NewItem == null) { if (MyItems.ContainsKey(Name))
        {
            MyItems.Remove(Name);
            if (OnItemChanged != null) { OnItemChanged(Name); }
        } }
        else
        {
            if (MyItems.ContainsKey(Name))
            {
                if (!MyItems[Name].Equals(NewItem))
                {
                    MyItems[Name] = NewItem;
                    if (OnItemChanged != null) { OnItemChanged(Name); }
                }
            }
            else { MyItems.Add(Name, NewItem); if (OnItemChanged != null) { OnItemChanged(Name); } }
        }
    }
}
