/*
 * Groups symbols into twenty-eight categories valued from zero in declaration order,
 * PrimitiveIcons first and MiscIcons last; since values are implicit, inserting a member shifts
 * every later value and changes any stored number.
 */
namespace SolbeRia.Art
{
    public enum SymbolCategories
    {
        PrimitiveIcons,
        DirectionalIcons,
        HandIcons,
        FormControlIcons,
        SortIcons,
        ArtIcons,
        TextEditorIcons,
        ChartIcons,
        TechIcons,
        FileTypeIcons,
        VideoPlayerIcons,
        MailIcons,
        PaymentIcons,
        CurrencyIcons,
        TimeIcons,
        TransportationIcons,
        MapIcons,
        ChatIcons,
        SecurityIcons,
        FoodIcons,
        PeopleIcons,
        MedicalIcons,
        GenderIcons,
        TextIcons,
        RatingIcons,
        SpinnerIcons,
        BrandIcons,
        MiscIcons
    }
}
