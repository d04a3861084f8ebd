MCS = mcs -sdk:4.8 -r:System.Windows.Forms
CE = bin/Microsoft.WindowsCE.Forms.dll

all: bin/libcoredll.so bin/CSharp.exe bin/Printer.exe bin/Tests.exe

bin/libcoredll.so: stubs/coredll.c
	mkdir -p bin
	cc -shared -fPIC -o $@ $<

$(CE): stubs/Microsoft.WindowsCE.Forms.cs
	mkdir -p bin
	$(MCS) -t:library -out:$@ $<

bin/CSharp.exe: src/*.cs src/Properties/*.cs $(CE)
	$(MCS) -t:winexe -unsafe -r:$(CE) -out:$@ src/*.cs src/Properties/*.cs

bin/Printer.exe: stubs/Printer.cs $(CE)
	$(MCS) -r:$(CE) -out:$@ $<

bin/Tests.exe: tests/Tests.cs bin/CSharp.exe
	$(MCS) -r:$(CE) -r:bin/CSharp.exe -out:$@ $<

test: all
	xvfb-run -a mono bin/Tests.exe

.PHONY: all test
