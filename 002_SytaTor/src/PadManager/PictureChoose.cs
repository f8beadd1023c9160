// Placeholder: PictureChoose belongs to another version of PadSetting, which declares a field of
// this type and never builds it, so no editor of it can be reached from this window.
namespace PadManager
{
    class PictureChoose
    {
    }
}
