/* Stand-in for Windows' user32.dll under Mono: SetWindowPos, which SplashForm calls to keep its
 * window on top. Mono's WinForms has no such window handle to move, so it only reports success. */

int SetWindowPos(void *hWnd, void *hWndInsertAfter, int x, int y, int cx, int cy, unsigned flags)
{
	return 1;
}
