/* Path shim for Mono on Linux: libgdiplus opens image files (Image.FromFile, new Bitmap(path)) with
   fopen, and saves GIF and TIFF files through libraries that use open; MONO_IOMAP reaches neither.
   Preloaded with LD_PRELOAD, this turns each '\' of the path into '/' and calls the real function.
   stubs/hostenv.sh builds it:
   gcc -shared -fPIC -O2 -o stubs/bin/fopenshim.so stubs/fopenshim.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <fcntl.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

/* A copy of the path with '/' for '\', or NULL when it has none. */
static char *fix(const char *path)
{
    char *p, *c;
    if (path == NULL || strchr(path, '\\') == NULL || (p = strdup(path)) == NULL)
        return NULL;
    for (c = p; *c; c++)
        if (*c == '\\')
            *c = '/';
    return p;
}

static FILE *call(const char *name, const char *path, const char *mode)
{
    FILE *(*real)(const char *, const char *) = (FILE *(*)(const char *, const char *))dlsym(RTLD_NEXT, name);
    char *p = fix(path);
    FILE *f = real(p ? p : path, mode);
    free(p);
    return f;
}

static int callopen(const char *name, const char *path, int flags, mode_t mode)
{
    int (*real)(const char *, int, ...) = (int (*)(const char *, int, ...))dlsym(RTLD_NEXT, name);
    char *p = fix(path);
    int fd = real(p ? p : path, flags, mode);
    free(p);
    return fd;
}

#define MODE(flags, mode) do { if ((flags) & (O_CREAT | O_TMPFILE)) { va_list ap; va_start(ap, flags); \
    mode = va_arg(ap, mode_t); va_end(ap); } } while (0)

FILE *fopen(const char *path, const char *mode) { return call("fopen", path, mode); }
FILE *fopen64(const char *path, const char *mode) { return call("fopen64", path, mode); }
int open(const char *path, int flags, ...) { mode_t m = 0; MODE(flags, m); return callopen("open", path, flags, m); }
int open64(const char *path, int flags, ...) { mode_t m = 0; MODE(flags, m); return callopen("open64", path, flags, m); }
