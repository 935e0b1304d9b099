export LD_LIBRARY_PATH := stubs
export M3_DISPLAY ?= 240x320 65536

stubs/libM3DeviceInfoCe.dll.so: stubs/M3DeviceInfoCe.c
	gcc -shared -fPIC -o $@ $<

test: stubs/libM3DeviceInfoCe.dll.so
	dotnet run tests/Tests.cs
