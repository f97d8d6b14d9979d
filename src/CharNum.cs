/*
 * Declares three character entries numbered 10, 11 and 12.
 */
namespace MstRecord {
    // 文字情報
    internal enum CharNum {
        kSpace = 10,
        kDot,
        kHif
    }
}
