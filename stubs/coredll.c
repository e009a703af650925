/*
 * Stand-in for the Windows CE kernel coredll.dll, so that alnolio's own code
 * can run under Mono on Linux. Not part of the program.
 *
 * Covers only what alnolio calls: named events and waits, low-level keyboard
 * hooks with keybd_event, module handles, and PlaySound (which only takes the
 * sound's time; there is no audio device). Strings arrive as UTF-8.
 */
#define _POSIX_C_SOURCE 200809L
#include <errno.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <time.h>

#define WAIT_TIMEOUT 0x102u
#define WAIT_FAILED 0xFFFFFFFFu
#define INFINITE 0xFFFFFFFFu

/* ---- events ---- */

/* Mono reads the first int at a handle's address when it collects a WaitHandle
   and does nothing only when it is 0, so every event starts with zero == 0. */
typedef struct {
    int zero;
    int used, manual, signalled;
    char *name; /* NULL for an unnamed event */
} Event;

#define MAX_EVENTS 64
static Event events[MAX_EVENTS]; /* never freed */
static pthread_mutex_t ev_lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_cond_t ev_cond = PTHREAD_COND_INITIALIZER;

/* The handle as an Event, or NULL if it is not one of ours. */
static Event *as_event(void *h)
{
    Event *e = h;
    if (e < events || e >= events + MAX_EVENTS || !e->used)
        return NULL;
    return e;
}

void *CreateEvent(int attrs, int manualReset, int initialState, const char *name)
{
    (void)attrs;
    Event *found = NULL;
    pthread_mutex_lock(&ev_lock);
    for (int i = 0; name && i < MAX_EVENTS; i++)  /* same name: same event */
        if (events[i].used && events[i].name && strcmp(events[i].name, name) == 0)
            found = &events[i];
    for (int i = 0; !found && i < MAX_EVENTS; i++)
        if (!events[i].used) {
            found = &events[i];
            found->used = 1;
            found->manual = manualReset != 0;
            found->signalled = initialState != 0;
            found->name = name ? strdup(name) : NULL;
        }
    pthread_mutex_unlock(&ev_lock);
    if (!found)
        fprintf(stderr, "coredll: CreateEvent: event table full\n");
    return found;
}

static int set_state(void *h, int state)
{
    pthread_mutex_lock(&ev_lock);
    Event *e = as_event(h);
    if (e) {
        e->signalled = state;
        pthread_cond_broadcast(&ev_cond);
    }
    pthread_mutex_unlock(&ev_lock);
    return e != NULL;
}

int SetEvent(void *h) { return set_state(h, 1); }
int ResetEvent(void *h) { return set_state(h, 0); }

/* Not a Windows call: 1 if the event is signalled, else 0; does not clear it. */
int stubEventState(void *h)
{
    pthread_mutex_lock(&ev_lock);
    Event *e = as_event(h);
    int s = e ? e->signalled : 0;
    pthread_mutex_unlock(&ev_lock);
    return s;
}

/* Only "wait for any" is supported. Handles that are not events are skipped. */
unsigned int WaitForMultipleObjects(unsigned int count, void **handles, int waitAll,
                                    unsigned int ms)
{
    (void)waitAll;
    if (!handles || count == 0)
        return WAIT_FAILED;
    struct timespec deadline;
    clock_gettime(CLOCK_REALTIME, &deadline);
    deadline.tv_sec += ms / 1000;
    deadline.tv_nsec += (long)(ms % 1000) * 1000000L;
    if (deadline.tv_nsec >= 1000000000L) {
        deadline.tv_sec++;
        deadline.tv_nsec -= 1000000000L;
    }
    unsigned int result = WAIT_TIMEOUT;
    pthread_mutex_lock(&ev_lock);
    for (;;) {
        for (unsigned int i = 0; i < count; i++) {
            Event *e = as_event(handles[i]);
            if (e && e->signalled) {
                if (!e->manual)
                    e->signalled = 0; /* auto-reset: cleared when returned */
                result = i;
                goto done;
            }
        }
        if (ms == 0)
            break;
        if (ms == INFINITE)
            pthread_cond_wait(&ev_cond, &ev_lock);
        else if (pthread_cond_timedwait(&ev_cond, &ev_lock, &deadline) == ETIMEDOUT)
            ms = 0; /* look once more, then time out */
    }
done:
    pthread_mutex_unlock(&ev_lock);
    return result;
}

unsigned int WaitForSingleObject(void *h, unsigned int ms)
{
    pthread_mutex_lock(&ev_lock);
    int ok = as_event(h) != NULL;
    pthread_mutex_unlock(&ev_lock);
    return ok ? WaitForMultipleObjects(1, &h, 0, ms) : WAIT_FAILED;
}

/* ---- low-level keyboard hooks ---- */

typedef int (*HookProc)(int code, intptr_t wParam, void *lParam);

typedef struct { /* KBDLLHOOKSTRUCT */
    int vkCode, scanCode, flags, time;
    void *dwExtraInfo;
} KbdHookStruct;

#define MAX_HOOKS 16
static struct { int id; HookProc proc; } hooks[MAX_HOOKS]; /* oldest first */
static int hook_count, next_hook_id = 1;
static pthread_mutex_t hook_lock = PTHREAD_MUTEX_INITIALIZER;

int SetWindowsHookEx(int type, void *proc, void *hInstance, int threadId)
{
    (void)hInstance; (void)threadId;
    if (type != 20 || !proc) /* WH_KEYBOARD_LL only */
        return 0;
    int id = 0;
    pthread_mutex_lock(&hook_lock);
    if (hook_count < MAX_HOOKS) {
        id = next_hook_id++;
        hooks[hook_count].id = id;
        hooks[hook_count].proc = (HookProc)proc;
        hook_count++;
    }
    pthread_mutex_unlock(&hook_lock);
    return id;
}

int UnhookWindowsHookEx(int id)
{
    int found = 0;
    pthread_mutex_lock(&hook_lock);
    for (int i = 0; i < hook_count; i++)
        if (hooks[i].id == id) {
            memmove(&hooks[i], &hooks[i + 1], (size_t)(hook_count - i - 1) * sizeof hooks[0]);
            hook_count--;
            found = 1;
            break;
        }
    pthread_mutex_unlock(&hook_lock);
    return found;
}

/* The caller passes its own hook id: call the hook installed before that one. */
int CallNextHookEx(int id, int code, intptr_t wParam, void *lParam)
{
    HookProc next = NULL;
    pthread_mutex_lock(&hook_lock);
    for (int i = hook_count - 1; i >= 0; i--)
        if (hooks[i].id == id) {
            if (i > 0)
                next = hooks[i - 1].proc;
            break;
        }
    pthread_mutex_unlock(&hook_lock);
    return next ? next(code, wParam, lParam) : 0; /* no lock held while calling */
}

static struct timespec start_time; /* when the library was loaded */
__attribute__((constructor)) static void init_start(void)
{
    clock_gettime(CLOCK_MONOTONIC, &start_time);
}

void keybd_event(unsigned char vk, unsigned char scan, int flags, int extra)
{
    int up = (flags & 2) != 0; /* KEYEVENTF_KEYUP */
    fprintf(stderr, "coredll: keybd_event vk=%d %s\n", vk, up ? "up" : "down");

    struct timespec now;
    clock_gettime(CLOCK_MONOTONIC, &now);
    KbdHookStruct k;
    k.vkCode = vk;
    k.scanCode = scan;
    k.flags = up ? 0x80 : 0; /* LLKHF_UP */
    k.time = (int)((now.tv_sec - start_time.tv_sec) * 1000 +
                   (now.tv_nsec - start_time.tv_nsec) / 1000000);
    k.dwExtraInfo = (void *)(intptr_t)extra;

    HookProc proc = NULL;
    pthread_mutex_lock(&hook_lock);
    if (hook_count > 0)
        proc = hooks[hook_count - 1].proc;
    pthread_mutex_unlock(&hook_lock);
    if (proc) /* managed code: called without any lock held */
        proc(0 /* HC_ACTION */, up ? 0x101 : 0x100 /* WM_KEYUP : WM_KEYDOWN */, &k);
}

/* ---- modules ---- */

/* The caller treats 0..0x1F as failure and calls ToInt32(), so the fake
   handle must be small. */
#define FAKE_MODULE ((void *)(intptr_t)0x10000)

void *LoadLibraryW(const char *name)
{
    return (name && strcasecmp(name, "coredll.dll") == 0) ? FAKE_MODULE : NULL;
}

void *GetModuleHandle(const char *name)
{
    (void)name;
    return FAKE_MODULE;
}

/* ---- PlaySound ---- */

static pthread_mutex_t snd_lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_cond_t snd_cond = PTHREAD_COND_INITIALIZER;
static unsigned int snd_gen; /* bumped to stop the sound in progress */

static uint32_t le32(const unsigned char *b)
{
    return b[0] | (uint32_t)b[1] << 8 | (uint32_t)b[2] << 16 | (uint32_t)b[3] << 24;
}

/* Length in ms of a RIFF/WAVE file, or -1 if it is not one; -2 if unreadable. */
static long wave_ms(const char *path)
{
    FILE *f = fopen(path, "rb");
    if (!f)
        return -2;
    unsigned char b[16];
    uint32_t rate = 0, data = 0;
    int have_data = 0;
    if (fread(b, 1, 12, f) == 12 && memcmp(b, "RIFF", 4) == 0 && memcmp(b + 8, "WAVE", 4) == 0) {
        while (fread(b, 1, 8, f) == 8) { /* chunk: id, size, body, pad byte */
            uint32_t size = le32(b + 4);
            long skip = (long)size + (size & 1);
            if (memcmp(b, "fmt ", 4) == 0 && size >= 16) {
                if (fread(b, 1, 16, f) != 16)
                    break;
                rate = le32(b + 8); /* nAvgBytesPerSec */
                skip -= 16;
            } else if (memcmp(b, "data", 4) == 0) {
                data = size;
                have_data = 1;
            }
            if (rate && have_data)
                break;
            if (fseek(f, skip, SEEK_CUR) != 0)
                break;
        }
    }
    fclose(f);
    if (!rate || !have_data)
        return -1;
    return (long)((uint64_t)data * 1000 / rate);
}

int PlaySound(const char *file, void *hmod, int flags)
{
    (void)hmod; (void)flags;
    pthread_mutex_lock(&snd_lock);
    unsigned int gen = ++snd_gen; /* any call stops the sound in progress */
    pthread_cond_broadcast(&snd_cond);
    pthread_mutex_unlock(&snd_lock);
    if (!file)
        return 1;

    char *path = strdup(file);
    if (!path)
        return 0;
    for (char *p = path; *p; p++) /* Windows-style separators */
        if (*p == '\\')
            *p = '/';
    long ms = wave_ms(path);
    if (ms < 0) {
        fprintf(stderr, "coredll: PlaySound %s: %s\n", path,
                ms == -2 ? "cannot read the file" : "not a WAVE file");
        free(path);
        return 0;
    }
    fprintf(stderr, "coredll: PlaySound %s (%ld ms)\n", path, ms);
    free(path);

    struct timespec deadline;
    clock_gettime(CLOCK_REALTIME, &deadline);
    deadline.tv_sec += ms / 1000;
    deadline.tv_nsec += (ms % 1000) * 1000000L;
    if (deadline.tv_nsec >= 1000000000L) {
        deadline.tv_sec++;
        deadline.tv_nsec -= 1000000000L;
    }
    pthread_mutex_lock(&snd_lock);
    while (snd_gen == gen &&
           pthread_cond_timedwait(&snd_cond, &snd_lock, &deadline) != ETIMEDOUT)
        ;
    pthread_mutex_unlock(&snd_lock);
    return 1;
}
