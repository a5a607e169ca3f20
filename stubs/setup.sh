#!/usr/bin/env bash
# Builds the host programs' data files from the SQL in stubs/ with sqlite3 and puts them where the
# program looks for them:
#  - the CAD's parts book (stubs/AutoSPRINK/Parts.sql) at PARTS_PATH, default
#    /usr/share/AutoSPRINK 8/Parts.mdb, and that path into Mono's registry under
#    HKLM\Software\ZENSARIA, Inc.\Database VR8\Sprinkler\PartsPath (Options.PartsPath);
#  - a sample listing file (stubs/AutoSPRINK/AS1001.sql) as AS1001.mdb in the temp folder
#    ($TMPDIR or /tmp), where the watcher looks for AS*.mdb.
# Run as the user that runs the program (Mono keeps HKLM in /etc/mono/registry, writable by root).
set -euo pipefail
stubs="$(cd "$(dirname "$0")" && pwd)"
tmp="${TMPDIR:-/tmp}"

build() {
	mkdir -p "$(dirname "$2")"
	rm -f "$2"
	sqlite3 "$2" < "$1"
	echo "built $2"
}

# The CAD's parts book and its registry entry. The other versions' keys get their usual paths so
# that the program does not rewrite the keys (it rewrites all three when one is missing).
export PARTS_PATH="${PARTS_PATH:-/usr/share/AutoSPRINK 8/Parts.mdb}"
build "$stubs/AutoSPRINK/Parts.sql" "$PARTS_PATH"
csharp -e '
foreach (string v in new string[] { "5", "7", "8" }) {
	Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"Software\ZENSARIA, Inc.\Database VR" + v + @"\Sprinkler");
	key.SetValue("PartsPath", v == "8" ? System.Environment.GetEnvironmentVariable("PARTS_PATH") : "/usr/share/AutoSPRINK " + v + "/Parts.mdb");
	key.Close();
}'
echo "registry: Database VR8 PartsPath = $PARTS_PATH"

# A listing file of the CAD in the temp folder.
build "$stubs/AutoSPRINK/AS1001.sql" "$tmp/AS1001.mdb"

# FireList (stubs/FireList): the blank job JobInit.mdb in the FireList root (Options.FireListRootDir,
# ProgramFiles/FireList; Mono's ProgramFiles is "", so it is "FireList" under the folder the program
# starts in; run this script from there, or set FIRELIST_ROOT), and the inventory Matl.mdb with the
# "Jobs Folder" the export writes to in the data folder (Options.FireListDataDir: CommonApplicationData,
# /usr/share under Mono, when the OS major version, here the kernel's, is above 5; else the root).
firelist_root="${FIRELIST_ROOT:-$PWD/FireList}"
if [ "$(uname -r | cut -d. -f1)" -gt 5 ]; then firelist_data=/usr/share/FireList; else firelist_data="$firelist_root"; fi
build "$stubs/FireList/JobInit.sql" "$firelist_root/JobInit.mdb"
build "$stubs/FireList/Matl.sql" "$firelist_data/Matl.mdb"
mkdir -p "$firelist_data/Jobs Folder"
