/*
 * Stand-in for the phone's crypto-call engine \System\interfaceDLL.dll (a
 * device library) and its GSM line, so that alnolio's own code can run under
 * Mono on Linux. Not part of the program.
 *
 * The program learns about the line through named events (made by the
 * coredll.dll stand-in) and getCallStatusMessage(). Calls from the program
 * only queue steps; one worker thread plays them out one by one. When
 * ALNOLIO_LINE names a path, a FIFO there takes commands for the far end
 * ("ring NUMBER", "answer [insecure]", "hangup [MODE]", "status CODE",
 * "key VK"), one per line.
 */
#define _POSIX_C_SOURCE 200809L
#include <errno.h>
#include <fcntl.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>
#include <time.h>
#include <unistd.h>

/* From libcoredll.so (the coredll.dll stand-in). */
void *CreateEvent(int attrs, int manualReset, int initialState, const char *name);
int SetEvent(void *h);
int ResetEvent(void *h);
int stubEventState(void *h);
void keybd_event(unsigned char vk, unsigned char scan, int flags, int extra);

static const char *const mode_names[] = {
    "NORMAL", "UNKNOWN", "REJECT", "PICKUP", "FORWARDED", "BUSY", "NOANSWER",
    "BADADDRESS", "UNREACHABLE", "CONGESTION", "UNAVAIL", "INCOMPATIBLE", "NODIALTONE"};
#define NMODES 13
#define MODE_NORMAL 0

static void *stop_ev, *activity_ev, *mode_ev[NMODES];

/* Everything below is guarded by lock. */
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_cond_t queue_cond = PTHREAD_COND_INITIALIZER;
static int cur_status;           /* 0 before any */
static int secure;               /* the current call is secure */
static int asked_secure = 1;     /* what makeConnection asked for */
static char caller[255];         /* last caller's number */
static int started;

/* Step queue: a status code to report or a disconnect mode to signal. */
typedef struct { int is_mode; int value; } Step;
#define QSIZE 64
static Step queue[QSIZE];
static int q_head, q_len;

static void enqueue(int is_mode, int value)
{
    pthread_mutex_lock(&lock);
    if (q_len < QSIZE) {
        queue[(q_head + q_len) % QSIZE] = (Step){is_mode, value};
        q_len++;
        pthread_cond_signal(&queue_cond);
    } else {
        fprintf(stderr, "interfaceDLL: step queue full, step dropped\n");
    }
    pthread_mutex_unlock(&lock);
}

static void sleep_ms(long ms)
{
    struct timespec t = {ms / 1000, (ms % 1000) * 1000000L};
    nanosleep(&t, NULL);
}

/* Runs the steps in order; after each one waits (at most 2 s) until the
   program has taken it, so no step is overwritten before it is seen. */
static void *worker(void *arg)
{
    (void)arg;
    for (;;) {
        pthread_mutex_lock(&lock);
        while (q_len == 0)
            pthread_cond_wait(&queue_cond, &lock);
        Step s = queue[q_head];
        q_head = (q_head + 1) % QSIZE;
        q_len--;
        void *ev = s.is_mode ? mode_ev[s.value] : activity_ev;
        if (!s.is_mode)
            cur_status = s.value;
        SetEvent(ev); /* under lock, so getCallStatusMessage sees code and event together */
        pthread_mutex_unlock(&lock);
        /* A status is taken when getCallStatusMessage resets the activity
           event; a mode when the program's wait clears the auto-reset event. */
        for (int waited = 0; waited < 2000 && stubEventState(ev); waited += 10)
            sleep_ms(10);
    }
    return NULL;
}

/* Parses a whole decimal integer; 1 on success. */
static int parse_int(const char *s, long *out)
{
    char *end;
    *out = strtol(s, &end, 10);
    return *s && *end == '\0';
}

/* A hardware key pressed and released. */
static void *press_key(void *vk)
{
    keybd_event((unsigned char)(intptr_t)vk, 0, 0, 0); /* down */
    keybd_event((unsigned char)(intptr_t)vk, 0, 2, 0); /* up (KEYEVENTF_KEYUP) */
    return NULL;
}

/* Runs one line command from the FIFO. */
static void run_command(char *line)
{
    fprintf(stderr, "interfaceDLL: %s\n", line);
    char *arg = line + strcspn(line, " \t");
    if (*arg)
        *arg++ = '\0';
    arg += strspn(arg, " \t");
    long n;

    if (strcmp(line, "ring") == 0 && *arg) {
        pthread_mutex_lock(&lock);
        snprintf(caller, sizeof caller, "%s", arg);
        secure = 1;
        pthread_mutex_unlock(&lock);
        enqueue(0, 20040);
    } else if (strcmp(line, "answer") == 0 && (!*arg || strcmp(arg, "insecure") == 0)) {
        pthread_mutex_lock(&lock);
        secure = asked_secure && !*arg;
        pthread_mutex_unlock(&lock);
        enqueue(0, 20042);
    } else if (strcmp(line, "hangup") == 0) {
        int mode = *arg ? -1 : MODE_NORMAL;
        for (int i = 0; *arg && i < NMODES; i++)
            if (strcasecmp(arg, mode_names[i]) == 0)
                mode = i;
        if (mode < 0) {
            fprintf(stderr, "interfaceDLL: unknown disconnect mode %s, ignored\n", arg);
            return;
        }
        enqueue(0, 20051);
        enqueue(1, mode);
    } else if (strcmp(line, "status") == 0 && parse_int(arg, &n)) {
        enqueue(0, (int)n);
    } else if (strcmp(line, "key") == 0 && parse_int(arg, &n) && n >= 0 && n <= 255) {
        /* The hooks are managed code: run them on a thread that ends at once,
           so that no thread stays joined to the program's runtime. */
        pthread_t t;
        if (pthread_create(&t, NULL, press_key, (void *)(intptr_t)n) == 0)
            pthread_join(t, NULL);
    } else {
        fprintf(stderr, "interfaceDLL: unknown command %s%s%s\n", line, *arg ? " " : "", arg);
    }
}

/* Reads commands from the FIFO forever, reopening it after each writer. */
static void *line_thread(void *arg)
{
    const char *path = arg;
    if (mkfifo(path, 0666) != 0 && errno != EEXIST) {
        fprintf(stderr, "interfaceDLL: mkfifo %s: %s\n", path, strerror(errno));
        return NULL;
    }
    char buf[512];
    for (;;) {
        FILE *f = fopen(path, "r"); /* blocks until a writer opens it */
        if (!f) {
            fprintf(stderr, "interfaceDLL: open %s: %s\n", path, strerror(errno));
            sleep_ms(1000);
            continue;
        }
        while (fgets(buf, sizeof buf, f)) {
            buf[strcspn(buf, "\r\n")] = '\0';
            char *cmd = buf + strspn(buf, " \t");
            if (*cmd)
                run_command(cmd);
        }
        fclose(f);
    }
    return NULL;
}

static int start_thread(void *(*fn)(void *), void *arg)
{
    pthread_t t;
    if (pthread_create(&t, NULL, fn, arg) != 0)
        return -1;
    pthread_detach(t);
    return 0;
}

/* ---- exports ---- */

void setDLLPath(const char *path) { (void)path; }
int setDLLSettingsRegistryKey(int key, const char *subKey) { (void)key; (void)subKey; return 0; }
int unlockDLL(int number) { (void)number; return 0; }

int startUpDLL(void)
{
    pthread_mutex_lock(&lock);
    int again = started;
    started = 1;
    pthread_mutex_unlock(&lock);
    if (again) {
        ResetEvent(stop_ev); /* started again after shutDownDLL */
        return 0;
    }

    /* The program made these already; same names give the same events. */
    stop_ev = CreateEvent(0, 1, 0, "event1");
    activity_ev = CreateEvent(0, 1, 0, "ORD_LINE_ACTIVITY_EVENT");
    for (int i = 0; i < NMODES; i++) {
        char name[64];
        snprintf(name, sizeof name, "ORD_LINEDISCONNECTMODE_%s", mode_names[i]);
        mode_ev[i] = CreateEvent(0, 0, 0, name);
    }
    if (start_thread(worker, NULL) != 0)
        fprintf(stderr, "interfaceDLL: cannot start the worker thread\n");

    const char *line = getenv("ALNOLIO_LINE");
    if (line && *line && start_thread(line_thread, strdup(line)) != 0)
        fprintf(stderr, "interfaceDLL: cannot start the line thread\n");
    return 0;
}

/* Ends any call (20057, disconnected) and wakes the program's reader once so
   that it sees event1 and ends. */
int shutDownDLL(void)
{
    pthread_mutex_lock(&lock);
    if (cur_status)
        cur_status = 20057;
    SetEvent(stop_ev);
    SetEvent(activity_ev);
    pthread_mutex_unlock(&lock);
    return 0;
}

int makeConnection(const char *number, int securityState)
{
    (void)number;
    pthread_mutex_lock(&lock);
    asked_secure = securityState != 0;
    secure = asked_secure;
    pthread_mutex_unlock(&lock);
    enqueue(0, 20039);
    return 0;
}

/* Local hang-up: 20050, the normal disconnect, then 20050 again (after a
   disconnect the program takes a repeated code as new), so the window's last
   text is the local hang-up. */
int endConnection(void)
{
    enqueue(0, 20050);
    enqueue(1, MODE_NORMAL);
    enqueue(0, 20050);
    return 0;
}

int answerOfferingCall(void)
{
    pthread_mutex_lock(&lock);
    secure = 1;
    pthread_mutex_unlock(&lock);
    enqueue(0, 20044);
    enqueue(0, 20042);
    return 0;
}

int getCallStatusMessage(void)
{
    pthread_mutex_lock(&lock);
    int code = cur_status;
    ResetEvent(activity_ev);
    pthread_mutex_unlock(&lock);
    return code;
}

int getSecurityState(void)
{
    pthread_mutex_lock(&lock);
    int s = secure;
    pthread_mutex_unlock(&lock);
    return s;
}

/* The last caller's number as UTF-16, NUL-terminated; returns its length. */
int getLastCallerIDArrayUN(uint16_t *out)
{
    if (!out)
        return 0;
    pthread_mutex_lock(&lock);
    int n = 0;
    for (; caller[n] && n < 254; n++)
        out[n] = (unsigned char)caller[n];
    out[n] = 0;
    pthread_mutex_unlock(&lock);
    return n;
}

/* On a device this copies the SIM's IMSI into the registry. Here the registry
   is provisioned by another stubs/ step before the program starts, so there is
   nothing to do. */
int getIMSItoReg(void) { return 0; }
