/* fopen shim for Mono on Linux: libgdiplus opens image files (Image.FromFile, new Bitmap(path)) with
   fopen, which MONO_IOMAP does not reach. Preloaded with LD_PRELOAD, this turns each '\' of the path
   into '/' and calls the real fopen. stubs/hostenv.sh builds it:
   gcc -shared -fPIC -O2 -o stubs/bin/fopenshim.so stubs/fopenshim.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

static FILE *call(const char *name, const char *path, const char *mode)
{
    FILE *(*real)(const char *, const char *) = (FILE *(*)(const char *, const char *))dlsym(RTLD_NEXT, name);
    if (path == NULL || strchr(path, '\\') == NULL)
        return real(path, mode);
    char *p = strdup(path), *c;
    if (p == NULL)
        return real(path, mode);
    for (c = p; *c; c++)
        if (*c == '\\')
            *c = '/';
    FILE *f = real(p, mode);
    free(p);
    return f;
}

FILE *fopen(const char *path, const char *mode) { return call("fopen", path, mode); }
FILE *fopen64(const char *path, const char *mode) { return call("fopen64", path, mode); }
