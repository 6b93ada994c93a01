/* Stand-in for Windows' kernel32.dll under Mono: the two high-resolution counter functions
 * that diverse.Interop.Win32 calls, over the system's monotonic clock (ticks of 1 ns). */
#include <time.h>

short QueryPerformanceFrequency(long long *frequency)
{
	*frequency = 1000000000LL;
	return 1;
}

short QueryPerformanceCounter(long long *count)
{
	struct timespec ts;
	if (clock_gettime(CLOCK_MONOTONIC, &ts) != 0) return 0;
	*count = (long long)ts.tv_sec * 1000000000LL + ts.tv_nsec;
	return 1;
}
