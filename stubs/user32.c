/*
 * Stand-in for the Windows user32.dll, for running the controls under Mono on Linux.
 * It gives the two calls the flat-frame controls import, GetWindowDC and ReleaseDC.
 * A window DC here is a libgdiplus graphics made on the X drawable that holds the
 * window's non-client border, drawn through Mono's own X connection, which
 * Graphics.FromHdc takes as it is.
 */
#include <X11/Xlib.h>

typedef void GpGraphics;
int GdipCreateFromXDrawable_linux(Drawable drawable, Display *display, GpGraphics **graphics);
int GdipDeleteGraphics(GpGraphics *graphics);

/* The embedding calls the mono executable exports. */
void *mono_image_loaded(const char *name);
void *mono_class_from_name(void *image, const char *name_space, const char *name);
void *mono_class_get_field_from_name(void *klass, const char *name);
void *mono_domain_get(void);
void *mono_class_vtable(void *domain, void *klass);
void mono_field_static_get_value(void *vtable, void *field, void *value);

/* The static field System.Drawing.GDIPlus.Display, the connection Windows Forms draws on. */
static Display *monoDisplay(void)
{
	Display *display = NULL;
	void *image = mono_image_loaded("System.Drawing");
	void *klass = image ? mono_class_from_name(image, "System.Drawing", "GDIPlus") : NULL;
	void *field = klass ? mono_class_get_field_from_name(klass, "Display") : NULL;
	if (field)
		mono_field_static_get_value(mono_class_vtable(mono_domain_get(), klass), field, &display);
	return display;
}

/*
 * hWnd is the control's X client window. Its parent holds the border, with its (0,0) at the
 * window's outer corner; a client window at (0,0) of its parent has no border and hides the
 * parent, so it is the drawable itself.
 */
void *GetWindowDC(void *hWnd)
{
	Display *display = monoDisplay();
	Window window = (Window)hWnd, root, parent, *children, child;
	unsigned int count;
	int x, y;
	GpGraphics *graphics = NULL;
	if (display == NULL || !XQueryTree(display, window, &root, &parent, &children, &count))
		return NULL;
	if (children)
		XFree(children);
	if (parent != root && XTranslateCoordinates(display, window, parent, 0, 0, &x, &y, &child) && (x != 0 || y != 0))
		window = parent;
	GdipCreateFromXDrawable_linux(window, display, &graphics);
	return graphics;
}

int ReleaseDC(void *hWnd, void *hDC)
{
	return hDC != NULL && GdipDeleteGraphics(hDC) == 0;
}
