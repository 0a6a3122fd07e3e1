/*
 * Stand-in for the Windows DLLs that the game calls (KERNEL32, gdi32, Winmm.dll), for running
 * under Mono where they don't exist. App.config maps each DLL name to this library with Mono's dllmap.
 */
#include <stdlib.h>
#include <string.h>
#include <time.h>

typedef int BOOL;
typedef unsigned int COLORREF; /* 0x00BBGGRR */
typedef unsigned int ARGB;     /* 0xAARRGGBB */

/* KERNEL32: the performance counter counts nanoseconds of the monotonic clock. */
BOOL QueryPerformanceFrequency(long long *frequency)
{
	*frequency = 1000000000LL;
	return 1;
}

BOOL QueryPerformanceCounter(long long *count)
{
	struct timespec now;
	clock_gettime(CLOCK_MONOTONIC, &now);
	*count = (long long)now.tv_sec * 1000000000LL + now.tv_nsec;
	return 1;
}

/* Winmm.dll: there is no sound device here; a WAVE in memory is accepted and not played. */
BOOL PlaySound(const unsigned char *data, void *hmod, unsigned int flags)
{
	return data != NULL && memcmp(data, "RIFF", 4) == 0 && memcmp(data + 8, "WAVE", 4) == 0;
}

/*
 * gdi32, over libgdiplus: under Mono an HDC from Graphics.GetHdc() is the GpGraphics, and an
 * HBITMAP from Bitmap.GetHbitmap() is a GpBitmap copy. A memory DC is a record here.
 */
int GdipBitmapGetPixel(void *bitmap, int x, int y, ARGB *color);
int GdipBitmapSetPixel(void *bitmap, int x, int y, ARGB color);
int GdipGetImageWidth(void *image, unsigned int *width);
int GdipGetImageHeight(void *image, unsigned int *height);
int GdipCreateBitmapFromScan0(int width, int height, int stride, int format, void *scan0, void **bitmap);
int GdipDisposeImage(void *image);
int GdipGetDC(void *graphics, void **hdc);
int GdipReleaseDC(void *graphics, void *hdc);
int GdipGetCompositingMode(void *graphics, int *mode);
int GdipSetCompositingMode(void *graphics, int mode);
int GdipDrawImageRectRectI(void *graphics, void *image, int dstx, int dsty, int dstwidth, int dstheight,
	int srcx, int srcy, int srcwidth, int srcheight, int srcUnit, void *attributes, void *callback, void *data);

#define BRUSH_MAGIC 0x48535242u
#define CLR_INVALID 0xFFFFFFFFu
#define FLOODFILLSURFACE 1
#define SRCCOPY 0x00CC0020
#define PixelFormat32bppARGB 0x26200A
#define CompositingModeSourceCopy 1
#define UnitPixel 2

typedef struct
{
	unsigned int magic;
	COLORREF color;
} Brush;

typedef struct
{
	void *bitmap;
	Brush *brush;
	void *defaultBitmap;
	Brush defaultBrush;
} DC;

/* COLORREF and ARGB hold red and blue the other way round; a COLORREF has no alpha. */
static COLORREF ToColorRef(ARGB a)
{
	return ((a & 0xFF) << 16) | (a & 0xFF00) | ((a >> 16) & 0xFF);
}

static ARGB ToArgb(COLORREF c)
{
	return 0xFF000000u | ToColorRef(c);
}

static int IsBrush(void *obj)
{
	return ((Brush *)obj)->magic == BRUSH_MAGIC;
}

/* A new DC holds a white brush and a 1x1 bitmap, as GDI's does. */
void *CreateCompatibleDC(void *hdc)
{
	DC *dc = calloc(1, sizeof(DC));
	dc->defaultBrush.magic = BRUSH_MAGIC;
	dc->defaultBrush.color = 0xFFFFFF;
	dc->brush = &dc->defaultBrush;
	GdipCreateBitmapFromScan0(1, 1, 0, PixelFormat32bppARGB, NULL, &dc->defaultBitmap);
	dc->bitmap = dc->defaultBitmap;
	return dc;
}

BOOL DeleteDC(DC *dc)
{
	GdipDisposeImage(dc->defaultBitmap);
	free(dc);
	return 1;
}

void *CreateSolidBrush(COLORREF color)
{
	Brush *brush = malloc(sizeof(Brush));
	brush->magic = BRUSH_MAGIC;
	brush->color = color;
	return brush;
}

/* Hands back the object of the same kind that was selected before. */
void *SelectObject(DC *dc, void *obj)
{
	void *old;
	if (IsBrush(obj))
	{
		old = dc->brush;
		dc->brush = obj;
	}
	else
	{
		old = dc->bitmap;
		dc->bitmap = obj;
	}
	return old;
}

BOOL DeleteObject(void *obj)
{
	if (IsBrush(obj))
	{
		((Brush *)obj)->magic = 0;
		free(obj);
		return 1;
	}
	return GdipDisposeImage(obj) == 0;
}

COLORREF GetPixel(DC *dc, int x, int y)
{
	ARGB argb;
	if (GdipBitmapGetPixel(dc->bitmap, x, y, &argb) != 0)
		return CLR_INVALID;
	return ToColorRef(argb);
}

typedef struct
{
	unsigned int width, height;
	char *seen;
	int *stack, top;
} Fill;

/* Each pixel goes on the stack once at most. */
static void Push(Fill *f, int x, int y)
{
	if (x < 0 || y < 0 || x >= (int)f->width || y >= (int)f->height || f->seen[(size_t)y * f->width + x])
		return;
	f->seen[(size_t)y * f->width + x] = 1;
	f->stack[f->top++] = x;
	f->stack[f->top++] = y;
}

/* Fills every pixel connected to (x, y) that has the given colour with the brush's colour. */
BOOL ExtFloodFill(DC *dc, int x, int y, COLORREF color, unsigned int type)
{
	Fill f;
	ARGB argb, fill = ToArgb(dc->brush->color);

	if (type != FLOODFILLSURFACE || GetPixel(dc, x, y) != color)
		return 0;
	GdipGetImageWidth(dc->bitmap, &f.width);
	GdipGetImageHeight(dc->bitmap, &f.height);
	f.seen = calloc((size_t)f.width * f.height, 1);
	f.stack = malloc(sizeof(int) * 2 * (size_t)f.width * f.height);
	f.top = 0;
	Push(&f, x, y);
	while (f.top > 0)
	{
		y = f.stack[--f.top];
		x = f.stack[--f.top];
		GdipBitmapGetPixel(dc->bitmap, x, y, &argb);
		if (ToColorRef(argb) != color)
			continue;
		GdipBitmapSetPixel(dc->bitmap, x, y, fill);
		Push(&f, x + 1, y);
		Push(&f, x - 1, y);
		Push(&f, x, y + 1);
		Push(&f, x, y - 1);
	}
	free(f.stack);
	free(f.seen);
	return 1;
}

/* Only SRCCOPY: draws the source DC's bitmap onto the destination graphics. */
BOOL BitBlt(void *hdc, int x, int y, int cx, int cy, DC *src, int x1, int y1, int rop)
{
	int mode, status;
	if (rop != SRCCOPY)
		return 0;
	/* GdipGetDC marks the graphics busy; it is freed for the drawing and taken back after. */
	GdipReleaseDC(hdc, hdc);
	GdipGetCompositingMode(hdc, &mode);
	GdipSetCompositingMode(hdc, CompositingModeSourceCopy);
	status = GdipDrawImageRectRectI(hdc, src->bitmap, x, y, cx, cy, x1, y1, cx, cy, UnitPixel, NULL, NULL, NULL);
	GdipSetCompositingMode(hdc, mode);
	GdipGetDC(hdc, &hdc);
	return status == 0;
}
