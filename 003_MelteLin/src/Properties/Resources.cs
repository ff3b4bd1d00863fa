/*
 * Exposes two 24×24 bitmaps, each created once and returned as the same instance.
 */
namespace MelteLin.Properties;

/// <summary>
/// 图标资源（空白占位图）
/// </summary>
internal static class Resources
{
    internal static Bitmap add_icon_icons_com_74429 { get; } = new(24, 24);

    internal static Bitmap delete_icon_icons_com_74434 { get; } = new(24, 24);
}
