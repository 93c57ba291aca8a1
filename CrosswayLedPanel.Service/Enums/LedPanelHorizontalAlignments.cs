/*
 * Alignment choices for SendTextV2, numbered from 1, so 0 means the default.
 */
namespace CrosswayLedPanel.Service.Enums;

public enum LedPanelHorizontalAlignments
{
    Left = 1,
    Middle,
    Right
}
