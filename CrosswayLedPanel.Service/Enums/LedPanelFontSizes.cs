/*
 * Font choices for SendTextV2, numbered from 1, so 0 means none chosen.
 */
namespace CrosswayLedPanel.Service.Enums;

public enum LedPanelFontSizes
{
    Small = 1,
    Medium,
    Large
}
