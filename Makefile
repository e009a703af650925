# Builds alnolio for Mono with the stand-ins of stubs/, runs its tests, starts it (see README).
XUNIT = $(HOME)/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe
APP = $(CURDIR)/src/bin/Debug/net48
TESTS = $(CURDIR)/tests/bin/Debug/net48
LINE ?= /tmp/alnolio-line
export MONO_IOMAP = all
export ALNOLIO_CONTACTS = $(CURDIR)/stubs/contacts.txt

.PHONY: test start

test:
	dotnet build tests/alnolio.Tests.csproj
	rm -rf $(TESTS)/registry $(TESTS)/line
	MONO_REGISTRY_PATH=$(TESTS)/registry csharp stubs/provision.csx
	cd $(TESTS) && MONO_REGISTRY_PATH=$(TESTS)/registry ALNOLIO_LINE=$(TESTS)/line xvfb-run -a mono $(XUNIT) alnolio.Tests.dll -noshadow -parallel none -appdomains denied

start:
	dotnet build src/alnolio.csproj
	csharp stubs/provision.csx
	ALNOLIO_LINE=$(LINE) mono $(APP)/alnolio.exe
