/*
 * Stands in for the Windows API entry points that NordeTia P/Invokes (kernel32, advapi32, userenv,
 * wtsapi32, winspool.drv), so that they work under Mono on Linux. src/App.config maps those DLLs to
 * this library with <dllmap os="!windows">. Only the entry points the program calls are here.
 *
 * - Named pipes: \\.\pipe\a\b is the Unix socket $NORDETIA_PIPE_DIR/a_b (default /tmp/nordetia-pipes;
 *   lower case, every run of \ or / becomes one _). CreateNamedPipe binds and listens (one listening
 *   socket per pipe name, shared by the instances), ConnectNamedPipe accepts, CreateFile connects.
 *   The handle given back is a Mono file handle on one end of a pipe(2) (System.IO.MonoIO.Open on
 *   /proc/self/fd/N through Mono's embedding API), so that FileStream reads and writes it; a thread
 *   per connection relays between that pipe and the socket. Outside Mono the pipe end is the handle.
 * - Sessions, tokens and SIDs answer for the user running the process: one session, id 0 (Mono gives
 *   every process SessionId 0), active; the SID is S-1-5-21-0-0-0-<uid>.
 * - CreateProcessAsUser starts the command line (parsed by the Windows rules) as a child process;
 *   a .exe in PE format runs under mono, a script without #! under /bin/sh.
 * - Printers and ports come from $NORDETIA_PRINTERS (default: printers.txt next to this library),
 *   one printer a line: printer name | driver name | port name | port host address.
 * Errors are Win32 codes, set in errno (which Mono keeps for Marshal.GetLastWin32Error) and GetLastError.
 */
#define _GNU_SOURCE
#include <ctype.h>
#include <dirent.h>
#include <dlfcn.h>
#include <errno.h>
#include <fcntl.h>
#include <limits.h>
#include <pthread.h>
#include <signal.h>
#include <stddef.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <sys/stat.h>
#include <sys/syscall.h>
#include <sys/types.h>
#include <sys/un.h>
#include <sys/wait.h>
#include <time.h>
#include <unistd.h>

typedef int BOOL;
typedef uint32_t DWORD;
typedef void *HANDLE;
#define TRUE 1
#define FALSE 0
#define INVALID_HANDLE_VALUE ((HANDLE)(intptr_t)-1)
#define EXPORT __attribute__((visibility("default")))

#define ERROR_SUCCESS 0
#define ERROR_FILE_NOT_FOUND 2
#define ERROR_ACCESS_DENIED 5
#define ERROR_INVALID_HANDLE 6
#define ERROR_NOT_ENOUGH_MEMORY 8
#define ERROR_NOT_SUPPORTED 50
#define ERROR_INVALID_PARAMETER 87
#define ERROR_BROKEN_PIPE 109
#define ERROR_INSUFFICIENT_BUFFER 122
#define ERROR_INVALID_NAME 123
#define ERROR_BAD_EXE_FORMAT 193
#define ERROR_PIPE_BUSY 231
#define ERROR_PIPE_CONNECTED 535
#define ERROR_OPERATION_ABORTED 995
#define ERROR_INVALID_SID 1337

#define PIPE_ACCESS_INBOUND 0x1
#define PIPE_ACCESS_OUTBOUND 0x2
#define GENERIC_READ 0x80000000u
#define GENERIC_WRITE 0x40000000u
#define CREATE_UNICODE_ENVIRONMENT 0x400
#define TOKEN_USER_CLASS 1
#define WTS_ACTIVE 0

static __thread DWORD last_error;

/* Sets the Win32 error; call it last before returning (Mono reads errno right after the call). */
static void set_error(DWORD code)
{
	last_error = code;
	errno = (int)code;
}

EXPORT DWORD GetLastError(void)
{
	return last_error;
}

/* ---- handles of our own (tokens, processes, threads) ---- */

enum { OBJ_TOKEN = 1, OBJ_PROCESS, OBJ_THREAD };
struct obj {
	struct obj *next;
	int kind;
	uid_t uid;
	pid_t pid;
};
static struct obj *objs;
static pthread_mutex_t objs_lock = PTHREAD_MUTEX_INITIALIZER;

static HANDLE new_obj(int kind, uid_t uid, pid_t pid)
{
	struct obj *o = calloc(1, sizeof *o);
	if (!o)
		return NULL;
	o->kind = kind;
	o->uid = uid;
	o->pid = pid;
	pthread_mutex_lock(&objs_lock);
	o->next = objs;
	objs = o;
	pthread_mutex_unlock(&objs_lock);
	return o;
}

/* Copies the object behind h into *out; FALSE if h is none of ours or of another kind. */
static BOOL get_obj(HANDLE h, int kind, struct obj *out)
{
	BOOL found = FALSE;
	pthread_mutex_lock(&objs_lock);
	for (struct obj *o = objs; o; o = o->next)
		if ((HANDLE)o == h && (kind == 0 || o->kind == kind)) {
			*out = *o;
			found = TRUE;
			break;
		}
	pthread_mutex_unlock(&objs_lock);
	return found;
}

EXPORT BOOL CloseHandle(HANDLE h)
{
	struct obj *found = NULL;
	pthread_mutex_lock(&objs_lock);
	for (struct obj **p = &objs; *p; p = &(*p)->next)
		if ((HANDLE)*p == h) {
			found = *p;
			*p = found->next;
			break;
		}
	pthread_mutex_unlock(&objs_lock);
	if (!found) {
		set_error(ERROR_INVALID_HANDLE);
		return FALSE;
	}
	free(found);
	set_error(ERROR_SUCCESS);
	return TRUE;
}

EXPORT HANDLE LocalFree(HANDLE mem)
{
	free(mem);
	return NULL;
}

/* ---- Mono file handles ---- */

static struct {
	void *(*get_corlib)(void);
	void *(*class_from_name)(void *, const char *, const char *);
	void *(*method_desc_new)(const char *, int);
	void *(*method_desc_search_in_class)(void *, void *);
	void *(*string_new)(void *, const char *);
	void *(*domain_get)(void);
	void *(*runtime_invoke)(void *, void *, void **, void **);
	void *(*object_unbox)(void *);
	void *open_method;
} mono;
static pthread_once_t mono_once = PTHREAD_ONCE_INIT;

static void mono_init(void)
{
	mono.get_corlib = dlsym(RTLD_DEFAULT, "mono_get_corlib");
	mono.class_from_name = dlsym(RTLD_DEFAULT, "mono_class_from_name");
	mono.method_desc_new = dlsym(RTLD_DEFAULT, "mono_method_desc_new");
	mono.method_desc_search_in_class = dlsym(RTLD_DEFAULT, "mono_method_desc_search_in_class");
	mono.string_new = dlsym(RTLD_DEFAULT, "mono_string_new");
	mono.domain_get = dlsym(RTLD_DEFAULT, "mono_domain_get");
	mono.runtime_invoke = dlsym(RTLD_DEFAULT, "mono_runtime_invoke");
	mono.object_unbox = dlsym(RTLD_DEFAULT, "mono_object_unbox");
	if (!mono.get_corlib || !mono.class_from_name || !mono.method_desc_new || !mono.method_desc_search_in_class ||
	    !mono.string_new || !mono.domain_get || !mono.runtime_invoke || !mono.object_unbox || !mono.domain_get())
		return;
	void *klass = mono.class_from_name(mono.get_corlib(), "System.IO", "MonoIO");
	void *desc = mono.method_desc_new("System.IO.MonoIO:Open(string,System.IO.FileMode,System.IO.FileAccess,"
					  "System.IO.FileShare,System.IO.FileOptions,System.IO.MonoIOError&)", 1);
	if (klass && desc)
		mono.open_method = mono.method_desc_search_in_class(desc, klass);
}

/*
 * Gives a handle that FileStream takes for the pipe end fd (read or write end) and closes fd;
 * INVALID_HANDLE_VALUE if Mono would not open it. Without Mono, the fd itself is the handle.
 */
static HANDLE handle_for_fd(int fd, int writing)
{
	pthread_once(&mono_once, mono_init);
	if (!mono.open_method)
		return (HANDLE)(intptr_t)fd;

	char path[64];
	snprintf(path, sizeof path, "/proc/self/fd/%d", fd);
	int32_t mode = 3 /* FileMode.Open */, access = writing ? 2 /* Write */ : 1 /* Read */;
	int32_t share = 3 /* FileShare.ReadWrite */, options = 0, ioerror = 0;
	void *args[6] = { mono.string_new(mono.domain_get(), path), &mode, &access, &share, &options, &ioerror };
	void *exc = NULL;
	void *ret = mono.runtime_invoke(mono.open_method, NULL, args, &exc);
	if (exc || !ret || ioerror != 0)
		return INVALID_HANDLE_VALUE;
	intptr_t h = *(intptr_t *)mono.object_unbox(ret);
	if (h == -1)
		return INVALID_HANDLE_VALUE;
	close(fd);
	return (HANDLE)h;
}

/* ---- named pipes over Unix sockets ---- */

/* Socket path for a pipe name \\.\pipe\...; FALSE if name is no pipe name. */
static BOOL pipe_path(const char *name, char *out, size_t outlen)
{
#define SEP(c) ((c) == '\\' || (c) == '/')
	if (!name || !SEP(name[0]) || !SEP(name[1]) || name[2] != '.' || !SEP(name[3]) ||
	    strncasecmp(name + 4, "pipe", 4) != 0 || !SEP(name[8]) || name[9] == '\0')
		return FALSE;
	char rest[PATH_MAX];
	size_t n = 0;
	for (const char *p = name + 9; *p && n < sizeof rest - 1; p++) {
		if (SEP(*p)) {
			if (n == 0 || rest[n - 1] != '_')
				rest[n++] = '_';
		} else {
			rest[n++] = (char)tolower((unsigned char)*p);
		}
	}
	rest[n] = '\0';
#undef SEP
	const char *dir = getenv("NORDETIA_PIPE_DIR");
	if (!dir || !*dir)
		dir = "/tmp/nordetia-pipes";
	size_t max = sizeof(((struct sockaddr_un *)0)->sun_path);
	if (outlen > max)
		outlen = max;
	if ((size_t)snprintf(out, outlen, "%s/%s", dir, rest) >= outlen) {
		/* too long for a socket address: name it by a hash of the pipe name */
		uint64_t hash = 1469598103934665603ull;
		for (const char *p = rest; *p; p++)
			hash = (hash ^ (unsigned char)*p) * 1099511628211ull;
		snprintf(out, outlen, "%s/%016llx", dir, (unsigned long long)hash);
	}
	return TRUE;
}

static int make_sockaddr(const char *path, struct sockaddr_un *sa)
{
	memset(sa, 0, sizeof *sa);
	sa->sun_family = AF_UNIX;
	snprintf(sa->sun_path, sizeof sa->sun_path, "%s", path);
	return socket(AF_UNIX, SOCK_STREAM | SOCK_CLOEXEC, 0);
}

struct listener {
	struct listener *next;
	char path[sizeof(((struct sockaddr_un *)0)->sun_path)];
	int fd;
};
static struct listener *listeners;

/* A pipe instance: its handle, its listening socket and our end of the pipe(2) until connected. */
struct instance {
	struct instance *next;
	HANDLE h;
	int listen_fd;
	int relay_fd;
	int inbound;
	int connected;
};
static struct instance *instances;
static pthread_mutex_t pipes_lock = PTHREAD_MUTEX_INITIALIZER;

/* Listening socket for path, made on first use; -1 and errno on failure. Call with pipes_lock held. */
static int get_listener(const char *path)
{
	for (struct listener *l = listeners; l; l = l->next)
		if (strcmp(l->path, path) == 0)
			return l->fd;

	char dir[sizeof(((struct sockaddr_un *)0)->sun_path)];
	strcpy(dir, path);
	*strrchr(dir, '/') = '\0';
	if (mkdir(dir, 01777) == 0)
		chmod(dir, 01777); /* the pipes' DACLs let the interactive users connect: here every user */

	struct sockaddr_un sa;
	int fd = make_sockaddr(path, &sa);
	if (fd < 0)
		return -1;
	unlink(path); /* left by an earlier run */
	if (bind(fd, (struct sockaddr *)&sa, sizeof sa) != 0 || listen(fd, SOMAXCONN) != 0) {
		int e = errno;
		close(fd);
		errno = e;
		return -1;
	}
	chmod(path, 0666);
	struct listener *l = calloc(1, sizeof *l);
	strcpy(l->path, path);
	l->fd = fd;
	l->next = listeners;
	listeners = l;
	return fd;
}

/* Takes instance i out of the list (Mono reuses handle values). Call with pipes_lock held. */
static struct instance *take_instance(HANDLE h)
{
	for (struct instance **p = &instances; *p; p = &(*p)->next)
		if ((*p)->h == h) {
			struct instance *i = *p;
			*p = i->next;
			return i;
		}
	return NULL;
}

static void free_instance(struct instance *i)
{
	if (i->relay_fd >= 0)
		close(i->relay_fd);
	free(i);
}

struct relay {
	int from, to;
	int client;
};
static int client_relays;
static pthread_mutex_t relays_lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_cond_t relays_done = PTHREAD_COND_INITIALIZER;
static pthread_once_t atexit_once = PTHREAD_ONCE_INIT;

/* Copies from -> to until end of file, then closes both: the reader of "to" sees the end. */
static void *relay_thread(void *arg)
{
	struct relay *r = arg;
	char buf[65536];
	for (;;) {
		ssize_t n = read(r->from, buf, sizeof buf);
		if (n < 0 && errno == EINTR)
			continue;
		if (n <= 0)
			break;
		ssize_t done = 0;
		while (done < n) {
			ssize_t w = write(r->to, buf + done, n - done);
			if (w < 0 && errno == EINTR)
				continue;
			if (w <= 0)
				goto out;
			done += w;
		}
	}
out:
	close(r->from);
	close(r->to);
	if (r->client) {
		pthread_mutex_lock(&relays_lock);
		client_relays--;
		pthread_cond_broadcast(&relays_done);
		pthread_mutex_unlock(&relays_lock);
	}
	free(r);
	return NULL;
}

/* A sender that exits right after closing its handle still gets its message out. */
static void wait_client_relays(void)
{
	struct timespec until;
	clock_gettime(CLOCK_REALTIME, &until);
	until.tv_sec += 5;
	pthread_mutex_lock(&relays_lock);
	while (client_relays > 0 && pthread_cond_timedwait(&relays_done, &relays_lock, &until) == 0)
		;
	pthread_mutex_unlock(&relays_lock);
}

static void register_atexit(void)
{
	atexit(wait_client_relays);
}

/* Starts a detached thread with every signal blocked (a closed reader gives EPIPE, not SIGPIPE). */
static int start_thread(void *(*fn)(void *), void *arg)
{
	pthread_t t;
	pthread_attr_t attr;
	sigset_t all, old;
	sigfillset(&all);
	pthread_attr_init(&attr);
	pthread_attr_setdetachstate(&attr, PTHREAD_CREATE_DETACHED);
	pthread_sigmask(SIG_SETMASK, &all, &old);
	int rc = pthread_create(&t, &attr, fn, arg);
	pthread_sigmask(SIG_SETMASK, &old, NULL);
	pthread_attr_destroy(&attr);
	return rc;
}

static BOOL start_relay(int from, int to, int client)
{
	struct relay *r = malloc(sizeof *r);
	if (!r)
		return FALSE;
	r->from = from;
	r->to = to;
	r->client = client;
	if (client) {
		pthread_once(&atexit_once, register_atexit);
		pthread_mutex_lock(&relays_lock);
		client_relays++;
		pthread_mutex_unlock(&relays_lock);
	}
	if (start_thread(relay_thread, r) != 0) {
		if (client) {
			pthread_mutex_lock(&relays_lock);
			client_relays--;
			pthread_mutex_unlock(&relays_lock);
		}
		free(r);
		return FALSE;
	}
	return TRUE;
}

EXPORT HANDLE CreateNamedPipe(const char *name, DWORD openMode, DWORD pipeMode, DWORD maxInstances,
			      DWORD outBufferSize, DWORD inBufferSize, DWORD defaultTimeOut, void *securityAttributes)
{
	char path[sizeof(((struct sockaddr_un *)0)->sun_path)];
	DWORD direction = openMode & (PIPE_ACCESS_INBOUND | PIPE_ACCESS_OUTBOUND);
	if (!pipe_path(name, path, sizeof path)) {
		set_error(ERROR_INVALID_NAME);
		return INVALID_HANDLE_VALUE;
	}
	if (direction != PIPE_ACCESS_INBOUND && direction != PIPE_ACCESS_OUTBOUND) {
		set_error(ERROR_NOT_SUPPORTED); /* a duplex pipe is not needed by the program */
		return INVALID_HANDLE_VALUE;
	}
	int inbound = direction == PIPE_ACCESS_INBOUND;

	pthread_mutex_lock(&pipes_lock);
	int listen_fd = get_listener(path);
	pthread_mutex_unlock(&pipes_lock);
	if (listen_fd < 0) {
		set_error(errno == EACCES ? ERROR_ACCESS_DENIED : ERROR_INVALID_NAME);
		return INVALID_HANDLE_VALUE;
	}

	int p[2];
	if (pipe2(p, O_CLOEXEC) != 0) {
		set_error(ERROR_NOT_ENOUGH_MEMORY);
		return INVALID_HANDLE_VALUE;
	}
	/* inbound: the server reads p[0] and the relay writes p[1] */
	HANDLE h = handle_for_fd(inbound ? p[0] : p[1], !inbound);
	int relay_fd = inbound ? p[1] : p[0];
	struct instance *i = calloc(1, sizeof *i);
	if (h == INVALID_HANDLE_VALUE || !i) {
		close(p[0]);
		close(p[1]);
		free(i);
		set_error(ERROR_NOT_ENOUGH_MEMORY);
		return INVALID_HANDLE_VALUE;
	}
	i->h = h;
	i->listen_fd = listen_fd;
	i->relay_fd = relay_fd;
	i->inbound = inbound;

	pthread_mutex_lock(&pipes_lock);
	struct instance *stale = take_instance(h);
	i->next = instances;
	instances = i;
	pthread_mutex_unlock(&pipes_lock);
	if (stale)
		free_instance(stale);
	set_error(ERROR_SUCCESS);
	return h;
}

/* Waits for a client; then the handle reads what the client writes, up to its end. */
EXPORT BOOL ConnectNamedPipe(HANDLE h, void *overlapped)
{
	pthread_mutex_lock(&pipes_lock);
	struct instance *i = instances;
	while (i && i->h != h)
		i = i->next;
	int listen_fd = i ? i->listen_fd : -1;
	int connected = i ? i->connected : 0;
	pthread_mutex_unlock(&pipes_lock);
	if (listen_fd < 0) {
		set_error(ERROR_INVALID_HANDLE);
		return FALSE;
	}
	if (connected) {
		set_error(ERROR_PIPE_CONNECTED);
		return FALSE;
	}

	int s = accept4(listen_fd, NULL, NULL, SOCK_CLOEXEC);
	if (s < 0) {
		/* EINTR: Mono interrupts the call to abort the thread (Thread.Abort in Stop) */
		set_error(errno == EINTR ? ERROR_OPERATION_ABORTED : ERROR_BROKEN_PIPE);
		return FALSE;
	}

	pthread_mutex_lock(&pipes_lock);
	struct instance *same = instances;
	while (same && same != i)
		same = same->next;
	int relay_fd = -1, inbound = 0;
	if (same) {
		relay_fd = i->relay_fd;
		inbound = i->inbound;
		i->relay_fd = -1;
		i->connected = 1;
	}
	pthread_mutex_unlock(&pipes_lock);
	if (relay_fd < 0 || !start_relay(inbound ? s : relay_fd, inbound ? relay_fd : s, 0)) {
		close(s);
		if (relay_fd >= 0)
			close(relay_fd);
		set_error(ERROR_BROKEN_PIPE);
		return FALSE;
	}
	set_error(ERROR_SUCCESS);
	return TRUE;
}

EXPORT BOOL DisconnectNamedPipe(HANDLE h)
{
	pthread_mutex_lock(&pipes_lock);
	struct instance *i = take_instance(h);
	pthread_mutex_unlock(&pipes_lock);
	if (!i) {
		set_error(ERROR_INVALID_HANDLE);
		return FALSE;
	}
	free_instance(i);
	set_error(ERROR_SUCCESS);
	return TRUE;
}

/* Client end of a named pipe (the program opens no other files through CreateFile). */
EXPORT HANDLE CreateFile(const char *name, DWORD desiredAccess, DWORD shareMode, void *securityAttributes,
			 DWORD creationDisposition, DWORD flagsAndAttributes, HANDLE templateFile)
{
	char path[sizeof(((struct sockaddr_un *)0)->sun_path)];
	int writing = (desiredAccess & GENERIC_WRITE) != 0, reading = (desiredAccess & GENERIC_READ) != 0;
	if (!pipe_path(name, path, sizeof path)) {
		set_error(ERROR_NOT_SUPPORTED);
		return INVALID_HANDLE_VALUE;
	}
	if (writing == reading) {
		set_error(ERROR_NOT_SUPPORTED); /* one direction only, as the program's pipes are */
		return INVALID_HANDLE_VALUE;
	}

	struct sockaddr_un sa;
	int s = make_sockaddr(path, &sa);
	if (s < 0) {
		set_error(ERROR_NOT_ENOUGH_MEMORY);
		return INVALID_HANDLE_VALUE;
	}
	if (connect(s, (struct sockaddr *)&sa, sizeof sa) != 0) {
		int e = errno;
		close(s);
		set_error(e == EAGAIN ? ERROR_PIPE_BUSY : e == EACCES ? ERROR_ACCESS_DENIED : ERROR_FILE_NOT_FOUND);
		return INVALID_HANDLE_VALUE;
	}

	int p[2];
	if (pipe2(p, O_CLOEXEC) != 0) {
		close(s);
		set_error(ERROR_NOT_ENOUGH_MEMORY);
		return INVALID_HANDLE_VALUE;
	}
	/* writing: the client writes p[1] and the relay copies p[0] to the socket */
	HANDLE h = handle_for_fd(writing ? p[1] : p[0], writing);
	if (h == INVALID_HANDLE_VALUE) {
		close(p[0]);
		close(p[1]);
		close(s);
		set_error(ERROR_NOT_ENOUGH_MEMORY);
		return INVALID_HANDLE_VALUE;
	}
	int ok = writing ? start_relay(p[0], s, 1) : start_relay(s, p[1], 1);
	if (!ok) {
		close(writing ? p[0] : p[1]);
		close(s);
		set_error(ERROR_NOT_ENOUGH_MEMORY);
		return INVALID_HANDLE_VALUE;
	}
	set_error(ERROR_SUCCESS);
	return h;
}

/* Security descriptors are not kept: the pipes' DACLs let the interactive users in, and here every user is one. */
EXPORT BOOL InitializeSecurityDescriptor(void *securityDescriptor, DWORD revision)
{
	set_error(ERROR_SUCCESS);
	return TRUE;
}

EXPORT BOOL SetSecurityDescriptorDacl(void *securityDescriptor, BOOL daclPresent, void *dacl, BOOL daclDefaulted)
{
	set_error(ERROR_SUCCESS);
	return TRUE;
}

/* ---- sessions, tokens, SIDs ---- */

struct wts_session_info {
	DWORD SessionId;
	char *pWinStationName;
	int State;
};

EXPORT BOOL WTSEnumerateSessions(HANDLE server, DWORD reserved, DWORD version, void **sessionInfo, DWORD *count)
{
	static const char station[] = "Console";
	*sessionInfo = NULL;
	*count = 0;
	if (version != 1) {
		set_error(ERROR_INVALID_PARAMETER);
		return FALSE;
	}
	struct wts_session_info *s = malloc(sizeof *s + sizeof station);
	if (!s) {
		set_error(ERROR_NOT_ENOUGH_MEMORY);
		return FALSE;
	}
	s->SessionId = 0;
	s->pWinStationName = memcpy(s + 1, station, sizeof station);
	s->State = WTS_ACTIVE;
	*sessionInfo = s;
	*count = 1;
	set_error(ERROR_SUCCESS);
	return TRUE;
}

EXPORT void WTSFreeMemory(void *memory)
{
	free(memory);
}

EXPORT BOOL OpenProcessToken(HANDLE process, DWORD desiredAccess, HANDLE *token)
{
	HANDLE t = new_obj(OBJ_TOKEN, getuid(), 0);
	if (!t) {
		set_error(ERROR_NOT_ENOUGH_MEMORY);
		return FALSE;
	}
	*token = t;
	set_error(ERROR_SUCCESS);
	return TRUE;
}

EXPORT BOOL DuplicateTokenEx(HANDLE existingToken, DWORD desiredAccess, void *threadAttributes,
			     int impersonationLevel, int tokenType, HANDLE *newToken)
{
	struct obj o;
	if (!get_obj(existingToken, OBJ_TOKEN, &o)) {
		set_error(ERROR_INVALID_HANDLE);
		return FALSE;
	}
	HANDLE t = new_obj(OBJ_TOKEN, o.uid, 0);
	if (!t) {
		set_error(ERROR_NOT_ENOUGH_MEMORY);
		return FALSE;
	}
	*newToken = t;
	set_error(ERROR_SUCCESS);
	return TRUE;
}

/* Binary SID S-1-5-21-0-0-0-<uid> */
#define SID_SUBAUTHORITIES 5
struct sid {
	uint8_t Revision;
	uint8_t SubAuthorityCount;
	uint8_t IdentifierAuthority[6];
	uint32_t SubAuthority[SID_SUBAUTHORITIES];
};
struct token_user {
	void *Sid;
	DWORD Attributes;
};

EXPORT BOOL GetTokenInformation(HANDLE token, int informationClass, void *information, DWORD length,
				DWORD *returnLength)
{
	struct obj o;
	if (!get_obj(token, OBJ_TOKEN, &o)) {
		set_error(ERROR_INVALID_HANDLE);
		return FALSE;
	}
	if (informationClass != TOKEN_USER_CLASS) {
		set_error(ERROR_INVALID_PARAMETER); /* TokenUser is the one the program asks for */
		return FALSE;
	}
	DWORD needed = sizeof(struct token_user) + sizeof(struct sid);
	*returnLength = needed;
	if (!information || length < needed) {
		set_error(ERROR_INSUFFICIENT_BUFFER);
		return FALSE;
	}
	struct token_user *user = information;
	struct sid *sid = (struct sid *)(user + 1);
	memset(sid, 0, sizeof *sid);
	sid->Revision = 1;
	sid->SubAuthorityCount = SID_SUBAUTHORITIES;
	sid->IdentifierAuthority[5] = 5; /* NT authority */
	sid->SubAuthority[0] = 21;
	sid->SubAuthority[4] = (uint32_t)o.uid;
	user->Sid = sid;
	user->Attributes = 0;
	set_error(ERROR_SUCCESS);
	return TRUE;
}

EXPORT BOOL ConvertSidToStringSid(const void *psid, char **stringSid)
{
	const struct sid *sid = psid;
	if (!sid || sid->Revision != 1 || sid->SubAuthorityCount > 15) {
		set_error(ERROR_INVALID_SID);
		return FALSE;
	}
	uint64_t authority = 0;
	for (int k = 0; k < 6; k++)
		authority = (authority << 8) | sid->IdentifierAuthority[k];
	char *s = malloc(32 + 11 * sid->SubAuthorityCount);
	if (!s) {
		set_error(ERROR_NOT_ENOUGH_MEMORY);
		return FALSE;
	}
	int n = sprintf(s, "S-%u-%llu", sid->Revision, (unsigned long long)authority);
	for (int k = 0; k < sid->SubAuthorityCount; k++)
		n += sprintf(s + n, "-%u", sid->SubAuthority[k]);
	*stringSid = s;
	set_error(ERROR_SUCCESS);
	return TRUE;
}

/* ---- environment blocks and processes ---- */

extern char **environ;

/* UTF-16 block "K=V\0K=V\0\0" of this process's environment (the user running it). */
EXPORT BOOL CreateEnvironmentBlock(void **environment, HANDLE token, BOOL inherit)
{
	size_t units = 1;
	for (char **e = environ; *e; e++)
		units += strlen(*e) + 1; /* UTF-16 never needs more units than UTF-8 bytes */
	uint16_t *block = malloc(units * sizeof *block), *w = block;
	if (!block) {
		set_error(ERROR_NOT_ENOUGH_MEMORY);
		return FALSE;
	}
	for (char **e = environ; *e; e++) {
		const unsigned char *p = (const unsigned char *)*e;
		while (*p) {
			uint32_t c = *p++;
			int more = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
			c &= more == 3 ? 0x07 : more == 2 ? 0x0F : more == 1 ? 0x1F : 0x7F;
			while (more-- > 0 && (*p & 0xC0) == 0x80)
				c = (c << 6) | (*p++ & 0x3F);
			if (c >= 0x10000) {
				c -= 0x10000;
				*w++ = (uint16_t)(0xD800 | (c >> 10));
				*w++ = (uint16_t)(0xDC00 | (c & 0x3FF));
			} else {
				*w++ = (uint16_t)c;
			}
		}
		*w++ = 0;
	}
	*w = 0;
	*environment = block;
	set_error(ERROR_SUCCESS);
	return TRUE;
}

EXPORT BOOL DestroyEnvironmentBlock(void *environment)
{
	free(environment);
	set_error(ERROR_SUCCESS);
	return TRUE;
}

/* char** of an environment block (UTF-16 with CREATE_UNICODE_ENVIRONMENT, else 8-bit). */
static char **environment_from_block(const void *block, int unicode)
{
	size_t count = 0, bytes = 0;
	if (unicode) {
		const uint16_t *w = block;
		while (*w) {
			count++;
			while (*w++)
				bytes += 4;
			bytes++;
		}
	} else {
		const char *c = block;
		while (*c) {
			count++;
			bytes += strlen(c) + 1;
			c += strlen(c) + 1;
		}
	}
	char **env = malloc((count + 1) * sizeof *env + bytes);
	if (!env)
		return NULL;
	char *out = (char *)(env + count + 1);
	size_t k = 0;
	if (unicode) {
		const uint16_t *w = block;
		while (*w) {
			env[k++] = out;
			for (; *w; w++) {
				uint32_t c = *w;
				if (c >= 0xD800 && c < 0xDC00 && w[1] >= 0xDC00 && w[1] < 0xE000)
					c = 0x10000 + ((c - 0xD800) << 10) + (*++w - 0xDC00);
				if (c < 0x80) {
					*out++ = (char)c;
				} else if (c < 0x800) {
					*out++ = (char)(0xC0 | (c >> 6));
					*out++ = (char)(0x80 | (c & 0x3F));
				} else if (c < 0x10000) {
					*out++ = (char)(0xE0 | (c >> 12));
					*out++ = (char)(0x80 | ((c >> 6) & 0x3F));
					*out++ = (char)(0x80 | (c & 0x3F));
				} else {
					*out++ = (char)(0xF0 | (c >> 18));
					*out++ = (char)(0x80 | ((c >> 12) & 0x3F));
					*out++ = (char)(0x80 | ((c >> 6) & 0x3F));
					*out++ = (char)(0x80 | (c & 0x3F));
				}
			}
			*out++ = '\0';
			w++;
		}
	} else {
		for (const char *c = block; *c; c += strlen(c) + 1) {
			env[k++] = strcpy(out, c);
			out += strlen(c) + 1;
		}
	}
	env[k] = NULL;
	return env;
}

/* Splits a command line by the rules of the Microsoft C runtime (argv[0] up to a space or quote). */
static char **split_command_line(const char *line, char *buf)
{
	size_t max = strlen(line) / 2 + 2, n = 0;
	char **argv = malloc((max + 1) * sizeof *argv);
	if (!argv)
		return NULL;
	const char *p = line;
	while (*p == ' ' || *p == '\t')
		p++;
	if (*p) {
		argv[n++] = buf;
		if (*p == '"') {
			for (p++; *p && *p != '"'; p++)
				*buf++ = *p;
			if (*p)
				p++;
		} else {
			while (*p && *p != ' ' && *p != '\t')
				*buf++ = *p++;
		}
		*buf++ = '\0';
	}
	for (;;) {
		while (*p == ' ' || *p == '\t')
			p++;
		if (!*p)
			break;
		argv[n++] = buf;
		int quoted = 0;
		while (*p && (quoted || (*p != ' ' && *p != '\t'))) {
			size_t slashes = 0;
			while (*p == '\\') {
				slashes++;
				p++;
			}
			if (*p == '"') {
				for (size_t k = 0; k < slashes / 2; k++)
					*buf++ = '\\';
				if (slashes % 2) {
					*buf++ = '"';
				} else if (quoted && p[1] == '"') {
					*buf++ = '"';
					p++;
				} else {
					quoted = !quoted;
				}
				p++;
			} else {
				for (size_t k = 0; k < slashes; k++)
					*buf++ = '\\';
				if (*p && (quoted || (*p != ' ' && *p != '\t')))
					*buf++ = *p++;
			}
		}
		*buf++ = '\0';
	}
	argv[n] = NULL;
	return argv;
}

/* Full path of program (searched in PATH when it has no /); NULL if not found. */
static char *find_program(const char *program)
{
	if (strchr(program, '/'))
		return access(program, F_OK) == 0 ? strdup(program) : NULL;
	const char *path = getenv("PATH");
	if (!path)
		path = "/usr/local/bin:/usr/bin:/bin";
	for (const char *dir = path; *dir;) {
		size_t len = strcspn(dir, ":");
		char *full = malloc(len + strlen(program) + 2);
		sprintf(full, "%.*s/%s", (int)len, dir, program);
		if (access(full, X_OK) == 0)
			return full;
		free(full);
		dir += len;
		if (*dir == ':')
			dir++;
	}
	return NULL;
}

static BOOL is_pe_file(const char *path)
{
	char magic[2] = { 0 };
	int fd = open(path, O_RDONLY | O_CLOEXEC);
	if (fd < 0)
		return FALSE;
	ssize_t n = read(fd, magic, 2);
	close(fd);
	return n == 2 && magic[0] == 'M' && magic[1] == 'Z';
}

/* Mono that runs this process, for a .exe child; "mono" from PATH otherwise. */
static char *mono_program(void)
{
	char self[PATH_MAX];
	ssize_t n = readlink("/proc/self/exe", self, sizeof self - 1);
	if (n > 0) {
		self[n] = '\0';
		const char *base = strrchr(self, '/');
		if (base && strncmp(base + 1, "mono", 4) == 0)
			return strdup(self);
	}
	return find_program("mono");
}

static void *reap_thread(void *arg)
{
	pid_t pid = (pid_t)(intptr_t)arg;
	while (waitpid(pid, NULL, 0) < 0 && errno == EINTR)
		;
	return NULL;
}

struct process_information {
	HANDLE hProcess;
	HANDLE hThread;
	DWORD dwProcessId;
	DWORD dwThreadId;
};

/* Starts the command line as a child of this process, as the user running it. */
EXPORT BOOL CreateProcessAsUser(HANDLE token, const char *applicationName, const char *commandLine,
				void *processAttributes, void *threadAttributes, BOOL inheritHandles,
				DWORD creationFlags, void *environment, const char *currentDirectory,
				void *startupInfo, struct process_information *processInformation)
{
	struct obj o;
	DWORD error = ERROR_SUCCESS;
	char *buf = NULL, *program = NULL, *cwd = NULL, **argv = NULL, **run = NULL, **sh = NULL, **env = NULL;
	memset(processInformation, 0, sizeof *processInformation);
	if (!get_obj(token, OBJ_TOKEN, &o)) {
		set_error(ERROR_INVALID_HANDLE);
		return FALSE;
	}
	const char *line = commandLine ? commandLine : applicationName ? applicationName : "";
	buf = malloc(strlen(line) * 2 + 2);
	argv = buf ? split_command_line(line, buf) : NULL;
	if (!argv) {
		error = ERROR_NOT_ENOUGH_MEMORY;
		goto done;
	}
	if (!argv[0] && !applicationName) {
		error = ERROR_FILE_NOT_FOUND;
		goto done;
	}
	char *name = strdup(applicationName ? applicationName : argv[0]);
	for (char *c = name; *c; c++)
		if (*c == '\\')
			*c = '/';
	program = find_program(name);
	free(name);
	if (!program) {
		error = ERROR_FILE_NOT_FOUND;
		goto done;
	}
	if (currentDirectory) {
		cwd = strdup(currentDirectory);
		for (char *c = cwd; *c; c++)
			if (*c == '\\')
				*c = '/';
	}

	size_t argc = 0;
	while (argv[argc])
		argc++;
	if (argc == 0)
		argv[argc++] = program, argv[argc] = NULL;
	run = calloc(argc + 2, sizeof *run);
	sh = calloc(argc + 2, sizeof *sh);
	if (!run || !sh) {
		error = ERROR_NOT_ENOUGH_MEMORY;
		goto done;
	}
	if (is_pe_file(program)) { /* a .NET program: mono program args */
		char *mono_path = mono_program();
		if (!mono_path) {
			error = ERROR_BAD_EXE_FORMAT;
			goto done;
		}
		run[0] = mono_path;
		run[1] = program;
		memcpy(run + 2, argv + 1, argc * sizeof *run);
	} else {
		run[0] = program;
		memcpy(run + 1, argv + 1, argc * sizeof *run);
	}
	sh[0] = "/bin/sh"; /* for a script without #! */
	sh[1] = program;
	memcpy(sh + 2, argv + 1, argc * sizeof *sh);
	if (environment) {
		env = environment_from_block(environment, (creationFlags & CREATE_UNICODE_ENVIRONMENT) != 0);
		if (!env) {
			error = ERROR_NOT_ENOUGH_MEMORY;
			goto done;
		}
	}

	int status[2];
	if (pipe2(status, O_CLOEXEC) != 0) {
		error = ERROR_NOT_ENOUGH_MEMORY;
		goto done;
	}
	pid_t pid = fork();
	if (pid == 0) {
		/* child: nothing inherited but stdin/stdout/stderr, default signals, then exec */
		sigset_t none;
		sigemptyset(&none);
		sigprocmask(SIG_SETMASK, &none, NULL);
		signal(SIGPIPE, SIG_DFL);
		if ((status[1] > 3 && syscall(SYS_close_range, 3, status[1] - 1, 0) != 0) ||
		    syscall(SYS_close_range, status[1] + 1, ~0u, 0) != 0)
			for (int fd = 3; fd < 65536; fd++) /* kernel without close_range */
				if (fd != status[1])
					close(fd);
		int e = 0;
		if (cwd && chdir(cwd) != 0)
			e = errno;
		if (!e) {
			char **envp = env ? env : environ;
			execve(run[0], run, envp);
			if (errno == ENOEXEC)
				execve(sh[0], sh, envp);
			e = errno;
		}
		while (write(status[1], &e, sizeof e) < 0 && errno == EINTR)
			;
		_exit(127);
	}
	close(status[1]);
	if (pid < 0) {
		close(status[0]);
		error = ERROR_NOT_ENOUGH_MEMORY;
		goto done;
	}
	int child_errno = 0;
	ssize_t n;
	while ((n = read(status[0], &child_errno, sizeof child_errno)) < 0 && errno == EINTR)
		;
	close(status[0]);
	if (n == sizeof child_errno) {
		while (waitpid(pid, NULL, 0) < 0 && errno == EINTR)
			;
		error = child_errno == ENOENT || child_errno == ENOTDIR ? ERROR_FILE_NOT_FOUND :
			child_errno == EACCES ? ERROR_ACCESS_DENIED : ERROR_BAD_EXE_FORMAT;
		goto done;
	}
	start_thread(reap_thread, (void *)(intptr_t)pid);
	processInformation->hProcess = new_obj(OBJ_PROCESS, o.uid, pid);
	processInformation->hThread = new_obj(OBJ_THREAD, o.uid, pid);
	processInformation->dwProcessId = (DWORD)pid;
	processInformation->dwThreadId = (DWORD)pid;

done:
	if (run && run[0] != program)
		free(run[0]);
	free(run);
	free(sh);
	free(env);
	free(cwd);
	free(program);
	free(argv);
	free(buf);
	set_error(error);
	return error == ERROR_SUCCESS;
}

/* ---- printers and ports (winspool) ---- */

struct printer {
	char *name, *driver, *port, *address;
};

static char *trim(char *s)
{
	while (isspace((unsigned char)*s))
		s++;
	char *end = s + strlen(s);
	while (end > s && isspace((unsigned char)end[-1]))
		*--end = '\0';
	return s;
}

/* Path of the printer list: $NORDETIA_PRINTERS, else printers.txt next to this library. */
static void printers_path(char *out, size_t len)
{
	const char *env = getenv("NORDETIA_PRINTERS");
	if (env && *env) {
		snprintf(out, len, "%s", env);
		return;
	}
	Dl_info info;
	if (dladdr((void *)printers_path, &info) && info.dli_fname && strrchr(info.dli_fname, '/'))
		snprintf(out, len, "%.*s/printers.txt", (int)(strrchr(info.dli_fname, '/') - info.dli_fname),
			 info.dli_fname);
	else
		snprintf(out, len, "printers.txt");
}

/* Reads the printer list (lines "name | driver | port | address", # comments); *text holds the strings. */
static size_t read_printers(struct printer **list, char **text)
{
	char path[PATH_MAX];
	printers_path(path, sizeof path);
	*list = NULL;
	*text = NULL;
	FILE *f = fopen(path, "re");
	if (!f)
		return 0;
	size_t size = 0, cap = 0, count = 0;
	char chunk[4096];
	size_t n;
	while ((n = fread(chunk, 1, sizeof chunk, f)) > 0) {
		if (size + n + 1 > cap) {
			cap = (size + n + 1) * 2;
			*text = realloc(*text, cap);
		}
		memcpy(*text + size, chunk, n);
		size += n;
	}
	fclose(f);
	if (!*text)
		return 0;
	(*text)[size] = '\0';
	char *save = NULL;
	for (char *line = strtok_r(*text, "\r\n", &save); line; line = strtok_r(NULL, "\r\n", &save)) {
		char *field[4] = { NULL, NULL, NULL, NULL };
		line = trim(line);
		if (*line == '\0' || *line == '#')
			continue;
		for (int k = 0; k < 4; k++) {
			field[k] = line;
			char *bar = strchr(line, '|');
			if (!bar) {
				line += strlen(line);
				break;
			}
			*bar = '\0';
			line = bar + 1;
		}
		for (int k = 0; k < 4; k++)
			field[k] = field[k] ? trim(field[k]) : line;
		if (!*field[0] || !*field[2])
			continue;
		*list = realloc(*list, (count + 1) * sizeof **list);
		(*list)[count++] = (struct printer){ field[0], field[1], field[2], field[3] };
	}
	return count;
}

/* Adds s at the end of the buffer (strings grow down from its end); NULL if it does not fit. */
static char *put_string(const char *s, char **end, char *limit)
{
	size_t len = strlen(s) + 1;
	if (*end - limit < (ptrdiff_t)len)
		return NULL;
	*end -= len;
	return memcpy(*end, s, len);
}

struct printer_info_2 {
	char *pServerName, *pPrinterName, *pShareName, *pPortName, *pDriverName, *pComment, *pLocation;
	void *pDevMode;
	char *pSepFile, *pPrintProcessor, *pDatatype, *pParameters;
	void *pSecurityDescriptor;
	DWORD Attributes, Priority, DefaultPriority, StartTime, UntilTime, Status, cJobs, AveragePPM;
};
#define PRINTER_ATTRIBUTE_LOCAL 0x40

EXPORT BOOL EnumPrinters(DWORD flags, const char *name, DWORD level, unsigned char *printerEnum, DWORD bufSize,
			 DWORD *needed, DWORD *returned)
{
	*needed = 0;
	*returned = 0;
	if (level != 2) {
		set_error(ERROR_INVALID_PARAMETER); /* PRINTER_INFO_2 is the level the program reads */
		return FALSE;
	}
	struct printer *list;
	char *text;
	size_t count = read_printers(&list, &text);
	DWORD size = count * sizeof(struct printer_info_2);
	for (size_t k = 0; k < count; k++)
		size += strlen(list[k].name) + strlen(list[k].port) + strlen(list[k].driver) + 3 + sizeof "winprint" +
			sizeof "RAW";
	*needed = size;
	if (!printerEnum || bufSize < size) {
		free(list);
		free(text);
		set_error(ERROR_INSUFFICIENT_BUFFER);
		return FALSE;
	}
	struct printer_info_2 *info = (struct printer_info_2 *)printerEnum;
	char *end = (char *)printerEnum + bufSize, *limit = (char *)(info + count);
	for (size_t k = 0; k < count; k++) {
		memset(&info[k], 0, sizeof info[k]);
		info[k].pPrinterName = put_string(list[k].name, &end, limit);
		info[k].pPortName = put_string(list[k].port, &end, limit);
		info[k].pDriverName = put_string(list[k].driver, &end, limit);
		info[k].pPrintProcessor = put_string("winprint", &end, limit);
		info[k].pDatatype = put_string("RAW", &end, limit);
		info[k].Attributes = PRINTER_ATTRIBUTE_LOCAL;
		info[k].Priority = info[k].DefaultPriority = 1;
	}
	*returned = count;
	free(list);
	free(text);
	set_error(ERROR_SUCCESS);
	return TRUE;
}

struct port_info_2 {
	char *pPortName, *pMonitorName, *pDescription;
	DWORD fPortType, Reserved;
};
#define PORT_TYPE_WRITE 0x1
#define PORT_TYPE_READ 0x2
#define PORT_TYPE_NET_ATTACHED 0x8

/* The port monitor that would own the port, told by its name, or by its host address for TCP/IP. */
static const char *port_monitor(const struct printer *p)
{
	if (strncasecmp(p->port, "USB", 3) == 0)
		return "USB Monitor";
	if (strncasecmp(p->port, "WSD", 3) == 0)
		return "WSD Port";
	if (strncasecmp(p->port, "http://", 7) == 0 || strncasecmp(p->port, "https://", 8) == 0)
		return "Internet Port";
	if (*p->address)
		return "Standard TCP/IP Port";
	return "Local Port";
}

EXPORT BOOL EnumPorts(const char *name, DWORD level, unsigned char *ports, DWORD bufSize, DWORD *needed,
		      DWORD *returned)
{
	*needed = 0;
	*returned = 0;
	if (level != 2) {
		set_error(ERROR_INVALID_PARAMETER); /* PORT_INFO_2 is the level the program reads */
		return FALSE;
	}
	struct printer *list;
	char *text;
	size_t count = read_printers(&list, &text), unique = 0;
	for (size_t k = 0; k < count; k++) { /* each port once */
		size_t j = 0;
		while (j < unique && strcasecmp(list[j].port, list[k].port) != 0)
			j++;
		if (j == unique)
			list[unique++] = list[k];
	}
	DWORD size = unique * sizeof(struct port_info_2);
	for (size_t k = 0; k < unique; k++)
		size += strlen(list[k].port) + 2 * strlen(port_monitor(&list[k])) + 3;
	*needed = size;
	if (!ports || bufSize < size) {
		free(list);
		free(text);
		set_error(ERROR_INSUFFICIENT_BUFFER);
		return FALSE;
	}
	struct port_info_2 *info = (struct port_info_2 *)ports;
	char *end = (char *)ports + bufSize, *limit = (char *)(info + unique);
	for (size_t k = 0; k < unique; k++) {
		const char *monitor = port_monitor(&list[k]);
		info[k].pPortName = put_string(list[k].port, &end, limit);
		info[k].pMonitorName = put_string(monitor, &end, limit);
		info[k].pDescription = put_string(monitor, &end, limit);
		info[k].fPortType = PORT_TYPE_WRITE | PORT_TYPE_READ |
				    (strcmp(monitor, "USB Monitor") && strcmp(monitor, "Local Port") ? PORT_TYPE_NET_ATTACHED : 0);
		info[k].Reserved = 0;
	}
	*returned = unique;
	free(list);
	free(text);
	set_error(ERROR_SUCCESS);
	return TRUE;
}
