global using Windows.Win32;
global using Windows.Win32.System.Com;
