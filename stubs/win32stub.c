/*
 * Stand-in for the Windows DLLs that the game calls (KERNEL32), for running under Mono where
 * they don't exist. App.config maps each DLL name to this library with Mono's dllmap.
 */
#include <time.h>

typedef int BOOL;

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
