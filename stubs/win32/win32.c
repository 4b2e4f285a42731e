/* Stand-in for Windows' user32/gdi32, which this machine lacks: only the seven
   calls of src/Win32.cs. It draws nothing: it hands out handles, keeps the object
   that SelectObject selects, and UpdateLayeredWindow prints what it was handed.
   Build: gcc -shared -fPIC -o stubs/win32/libwin32.so stubs/win32/win32.c */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>

typedef struct { int32_t x, y; } POINT;
typedef struct { int32_t cx, cy; } SIZE;
typedef struct { uint8_t BlendOp, BlendFlags, SourceConstantAlpha, AlphaFormat; } BLENDFUNCTION;
typedef struct { void *selecionado; } DC;

static DC tela;

void *GetDC(void *hwnd) { return &tela; }
int ReleaseDC(void *hwnd, void *hdc) { return 1; }
void *CreateCompatibleDC(void *hdc) { return calloc(1, sizeof(DC)); }
int DeleteDC(void *hdc) { free(hdc); return 1; }
int DeleteObject(void *obj) { return 1; }

void *SelectObject(void *hdc, void *obj)
{
    DC *dc = hdc;
    void *antes = dc->selecionado;
    dc->selecionado = obj;
    return antes;
}

int UpdateLayeredWindow(void *hwnd, void *hdcDst, POINT *pptDst, SIZE *psize, void *hdcSrc,
                        POINT *pptSrc, int32_t crKey, BLENDFUNCTION *pblend, int32_t dwFlags)
{
    printf("UpdateLayeredWindow: %dx%d at (%d,%d), SourceConstantAlpha %d\n",
           psize->cx, psize->cy, pptDst->x, pptDst->y, pblend->SourceConstantAlpha);
    fflush(stdout);
    return 1;
}
