/*
 * Stand-in for Windows' user32 under Mono on Linux (not the real library).
 * The instruments drag their borderless windows with ReleaseCapture() and
 * SendMessage(Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0); Linux has no user32, so
 * these two do nothing and return, which lets the mouse handlers run.
 * Built into libuser32.dll.so beside each exe (Directory.Build.targets).
 */

int ReleaseCapture(void)
{
	return 1;
}

int SendMessage(void *hWnd, int msg, int wParam, int lParam)
{
	return 0;
}
