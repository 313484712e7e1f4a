R=-r:System.Windows.Forms -r:System.Configuration.Install -r:System.DirectoryServices

bin/CustomAction.dll: src/*/*.cs
	mkdir -p bin
	mcs -t:library $(R) -out:$@ $^

test: bin/CustomAction.dll
	mcs $(R) -r:$< -out:bin/Tests.exe tests/Tests.cs
	rm -rf bin/ldap; mkdir bin/ldap
	slapadd -f stubs/slapd.conf -l stubs/domain.ldif
	slapd -f stubs/slapd.conf -h ldap://127.0.0.1:3890/
	timeout 120 xvfb-run -a mono bin/Tests.exe; s=$$?; kill `cat bin/slapd.pid`; exit $$s
