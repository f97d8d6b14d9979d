/*
 * Declares three size values, large, mid and small, numbered 0 to 2.
 */
namespace MstRecord {
    // 文字サイズ
    internal enum CharSize {
        large = 0,
        mid,
        small
    }
}
