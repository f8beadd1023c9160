/*
 * Stands in for comctl32.dll's ImageList drag-image calls on Linux (mapped by <dllmap> in SytaTor.exe.config),
 * as declared in SytaTor's DragHelper for MyTreeView. BeginDrag succeeds, so the tree's drag and drop goes on;
 * the others draw nothing and report success (Mono's WinForms has no native image list to draw).
 */
#include <stdint.h>

int ImageList_BeginDrag(void *himlTrack, int iTrack, int dxHotspot, int dyHotspot) { return 1; }
void ImageList_EndDrag(void) { }
int ImageList_DragEnter(void *hwndLock, int x, int y) { return 1; }
int ImageList_DragLeave(void *hwndLock) { return 1; }
int ImageList_DragMove(int x, int y) { return 1; }
int ImageList_DragShowNolock(int fShow) { return 1; }
