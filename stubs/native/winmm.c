/* Stand-in for Windows' winmm.dll under Mono: the multimedia timer functions that WinClient's
 * mmTimer calls. Each timer runs on its own thread that calls the callback, once (TIME_ONESHOT 0)
 * or every period (TIME_PERIODIC 1); timeKillEvent stops it, also from inside the callback. */
#include <pthread.h>
#include <stdint.h>
#include <time.h>

typedef void (*TIMECALLBACK)(unsigned id, unsigned msg, uintptr_t user, uintptr_t dw1, uintptr_t dw2);
typedef struct { unsigned periodMin, periodMax; } TIMECAPS;
enum { FREE, RUN, KILLED, SELF_KILLED, SLOTS = 64, MAX_PERIOD = 1000000 };
typedef struct { unsigned id, delay; int state, periodic; TIMECALLBACK cb; uintptr_t user; pthread_t th; } Timer;

static Timer timers[SLOTS];
static unsigned lastId;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_cond_t wake;
static pthread_once_t once = PTHREAD_ONCE_INIT;

static void init(void)
{
	pthread_condattr_t a;
	pthread_condattr_init(&a);
	pthread_condattr_setclock(&a, CLOCK_MONOTONIC);
	pthread_cond_init(&wake, &a);
}

unsigned timeGetDevCaps(TIMECAPS *caps, unsigned size)
{
	if (!caps || size < sizeof(TIMECAPS)) return 97; /* TIMERR_NOCANDO */
	caps->periodMin = 1;
	caps->periodMax = MAX_PERIOD;
	return 0;
}

static void *run(void *arg)
{
	Timer *t = arg;
	struct timespec due, now;
	clock_gettime(CLOCK_MONOTONIC, &due);
	pthread_mutex_lock(&lock);
	for (;;) {
		due.tv_sec += t->delay / 1000;
		due.tv_nsec += (long)(t->delay % 1000) * 1000000L;
		if (due.tv_nsec >= 1000000000L) { due.tv_sec++; due.tv_nsec -= 1000000000L; }
		while (t->state == RUN && pthread_cond_timedwait(&wake, &lock, &due) == 0) ;
		if (t->state != RUN) break;
		pthread_mutex_unlock(&lock);
		t->cb(t->id, 0, t->user, 0, 0);
		pthread_mutex_lock(&lock);
		if (!t->periodic || t->state != RUN) break;
		/* a late tick does not bring a burst of catch-up ticks */
		clock_gettime(CLOCK_MONOTONIC, &now);
		if (now.tv_sec > due.tv_sec || (now.tv_sec == due.tv_sec && now.tv_nsec > due.tv_nsec)) due = now;
	}
	if (t->state != KILLED) { /* nobody joins this thread: free its slot here */
		pthread_detach(pthread_self());
		t->state = FREE;
		t->id = 0;
	}
	pthread_mutex_unlock(&lock);
	return 0;
}

unsigned timeSetEvent(unsigned delay, unsigned resolution, TIMECALLBACK cb, uintptr_t user, unsigned mode)
{
	Timer *t = 0;
	unsigned id = 0;
	int i;
	if (!cb || delay < 1 || delay > MAX_PERIOD) return 0;
	pthread_once(&once, init);
	pthread_mutex_lock(&lock);
	for (i = 0; i < SLOTS && !t; i++)
		if (timers[i].state == FREE) t = &timers[i];
	if (t) {
		if (++lastId == 0) lastId = 1;
		t->id = lastId; t->delay = delay; t->periodic = mode & 1; t->cb = cb; t->user = user;
		t->state = RUN;
		id = t->id;
		if (pthread_create(&t->th, 0, run, t) != 0) { t->state = FREE; t->id = 0; id = 0; }
	}
	pthread_mutex_unlock(&lock);
	return id;
}

unsigned timeKillEvent(unsigned id)
{
	Timer *t = 0;
	int i;
	pthread_mutex_lock(&lock);
	for (i = 0; i < SLOTS && !t; i++)
		if (id && timers[i].id == id && timers[i].state == RUN) t = &timers[i];
	if (!t) { pthread_mutex_unlock(&lock); return 11; } /* MMSYSERR_INVALPARAM */
	if (pthread_equal(t->th, pthread_self())) { /* from the callback: the thread ends after it */
		t->state = SELF_KILLED;
		pthread_mutex_unlock(&lock);
		return 0;
	}
	t->state = KILLED;
	pthread_cond_broadcast(&wake);
	pthread_mutex_unlock(&lock);
	pthread_join(t->th, 0); /* no callback runs once this returns */
	pthread_mutex_lock(&lock);
	t->state = FREE;
	t->id = 0;
	pthread_mutex_unlock(&lock);
	return 0;
}
