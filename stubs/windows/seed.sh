#!/bin/bash
# Stand-in for the Windows PC that Systemsjekk checks: writes, as the program sees them under
# Mono with MONO_IOMAP=all, the registry keys (through register.cs) and the files and folders of
# Calvidor Total (BST), Calvidor Faktura, Smartsenter, Qualeria prosjekt (HolteGroup),
# Takstnøkkelen and Windows, plus stand-ins for the programs the code starts by full path.
# Windows paths lose their drive letter here: Environment.SpecialFolder.ProgramFiles is "", so
# "C:\Program Files (x86)\Calvidor\Calvidor Total" is /Calvidor/Calvidor Total.
# Every run writes the same starting state again (files the menu jobs change are put back).
# Run: stubs/windows/seed.sh   (needs mono and mcs; compiled helpers go to $SJEKK_SEED_BUILD,
# default /tmp/sjekk-seed)
set -e
here=$(cd "$(dirname "$0")" && pwd)
bygg=${SJEKK_SEED_BUILD:-/tmp/sjekk-seed}
mkdir -p "$bygg"

# kompiler OUT DEFINE SOURCE: compile a helper unless it is newer than its source
kompiler() {
    if [ ! "$bygg/$1" -nt "$here/$3" ]; then
        mcs -nologo ${2:+-define:$2} -out:"$bygg/$1" "$here/$3"
    fi
}
kompiler register.exe "" register.cs
kompiler calvidor.exe CALVIDOR versjon.cs
kompiler Smartsenter.exe SMARTSENTER versjon.cs
kompiler iexplore.exe IEXPLORE versjon.cs

# APPDATA, LOCALAPPDATA and DESKTOP as Mono's Environment.GetFolderPath gives them
eval "$(mono "$bygg/register.exe" mapper)"

# stand_in NAME PATH: a stand-in for a program the code starts by its full path
stand_in() {
    mkdir -p "$(dirname "$2")"
    cat > "$2" <<EOF
#!/bin/sh
# Stand-in for $1, which the program starts by its full path (written by stubs/windows/seed.sh).
# Writes its name and its arguments as one line to \$SJEKK_PROGRAMLOGG
# (default /tmp/sjekk-programmer.log) and does nothing else.
printf '%s\n' "$1\${*:+ \$*}" >> "\${SJEKK_PROGRAMLOGG:-/tmp/sjekk-programmer.log}"
EOF
    chmod +x "$2"
}

# fil PATH SIZE TEXT [DATE]: a file of SIZE bytes that starts with the line TEXT
fil() {
    mkdir -p "$(dirname "$1")"
    printf '%s\n' "$3" > "$1"
    truncate -s "$2" "$1"
    if [ -n "$4" ]; then touch -d "$4" "$1"; fi
}

# ini PATH: a calvidor.ini whose [db] section points at the SQL Server stand-in
ini() {
    mkdir -p "$(dirname "$1")"
    printf '%s\n' '[db]' 'datasrc=127.0.0.1\BS2002' 'uid=sa' 'pwd=PRIMARY_SA_PASSWORD' \
        'database=bs2002' 'winlogon=0' '' '[general]' 'language=nb-NO' > "$1"
}

# Calvidor Total (BST): install folder, data folder and document folder. The code spells the
# folder both "Bin" and "bin", and the ini file both "calvidor.ini" and "Calvidor.ini".
bst="/Calvidor/Calvidor Total"
mkdir -p "$bst/Bin" "$bst/Data/Dokumenter/Prosjekt 1"
ln -sfn Bin "$bst/bin"
cp "$bygg/calvidor.exe" "$bst/Bin/calvidor.exe"
stand_in BSTotalAttach.exe "$bst/Bin/BSTotalAttach.exe"
stand_in CalvidorAdministrator.exe "$bst/Bin/CalvidorAdministrator.exe"
ini "$bst/Bin/calvidor.ini"
ln -sfn calvidor.ini "$bst/Bin/Calvidor.ini"
fil "$bst/Data/Dokumenter/Kontrakt.pdf" 2048 "%PDF-1.4 Kontrakt"
fil "$bst/Data/Dokumenter/Tegning.dwg" 2048 "AC1015 Tegning"
fil "$bst/Data/Dokumenter/Prosjekt 1/Notat.txt" 100 "Notat til prosjekt 1"
stand_in Bsbackup.exe "/Common Files/Calvidor/BSBackup/Bsbackup.exe"

# The UAC VirtualStore copy of the BST ini file, with its log
vs="$LOCALAPPDATA/VirtualStore/Program Files (x86)"
ini "$vs/Calvidor/Calvidor Total/Bin/calvidor.ini"
printf '%s\n' '2024-03-01 08:15:02 Calvidor Total startet' '2024-03-01 08:15:04 Koblet til 127.0.0.1\BS2002' \
    > "$vs/Calvidor/Calvidor Total/Bin/calvidor.log"
ln -sfn VirtualStore "$LOCALAPPDATA/Virtualstore"

# Calvidor Faktura: Data2000.mdb in roaming AppData, VirtualStore and the install folder, each
# with its own size and last-write date (the VirtualStore copy is the newest)
rm -rf "$APPDATA/Qualeria_Calvidor_AS/Calvidor Faktura" "$vs/Calvidor/Calvidor Faktura" "/Calvidor/Calvidor Faktura"
fil "$APPDATA/Qualeria_Calvidor_AS/Calvidor Faktura/Data2000.mdb" 4096 "Data2000.mdb roaming" "2024-01-15 12:00"
fil "$vs/Calvidor/Calvidor Faktura/Data2000.mdb" 8192 "Data2000.mdb VirtualStore" "2024-02-20 12:00"
fil "/Calvidor/Calvidor Faktura/Data2000.mdb" 2048 "Data2000.mdb Program Files" "2023-12-05 12:00"

# Smartsenter: install folder, document folder, omanager log. Folders that the removal job
# renamed with a date are removed.
rm -rf /Qualeria/Smartsenter_*
mkdir -p /Qualeria/Smartsenter/omanager /Qualeria/Dokumenter/SmartKalkConvertedIfcFiles
cp "$bygg/Smartsenter.exe" /Qualeria/Smartsenter/Smartsenter.exe
fil /Qualeria/Smartsenter/FS3420i.dll 4096 "FS3420i.dll NS 3420"
fil /Qualeria/Smartsenter/O2S.Components.PDF4NET.dll 4096 "O2S.Components.PDF4NET.dll"
stand_in Backup.exe /Qualeria/Smartsenter/Backup.exe
printf '%s\n' '2024-03-01 08:20:11 omanager startet' > /Qualeria/Smartsenter/omanager/omanager.exe.log

# SmartKalk's cache, named after Smartsenter.exe's FileVersion (see versjon.cs)
rm -rf "$LOCALAPPDATA/Qualeria_as"
fil "$LOCALAPPDATA/Qualeria_as/SmartKalk.exe_Url_diuhzqrc3c0a4s21alv4y41egfblk0sd/4.5.1.2/user.config" 200 "<configuration/>"

# Log files the menu opens, and Takstnøkkelen's S_KTV.mdb
printf '%s\n' '2024-03-01 08:20:15 Smartsenter startet' > "$APPDATA/Qualeria.log"
printf '%s\n' '2024-03-01 08:25:40 SmartKalk startet' > "$APPDATA/Smartkalk.log"
printf '%s\n' '2024-02-28 14:02:10 Installasjon av Smartsenter 4.5.1.2 fullført' > "$APPDATA/QualeriaSmartInstall.log"
rm -f "$APPDATA/S_KTV2.mdb" "$APPDATA/S_KTv.gz"
fil "$APPDATA/S_KTV.mdb" 3072 "S_KTV.mdb Takstnøkkelen"

# Takstnøkkelen: the code reads DesktopDirectory without "Desktop" + \Verdi\Takst\D_DBF.ini
takst="${DESKTOP//Desktop/}"
takst="${takst%/}/Verdi/Takst"
rm -rf "$takst"
mkdir -p "$takst/Data"
printf '%s\n' '[1]' "KTVDb_KTV=$takst/Data" > "$takst/D_DBF.ini"
fil "$takst/Data/D_KTV.MDB" 6144 "D_KTV.MDB Takstnøkkelen" "2024-03-01 12:00"

# Qualeria prosjekt (HolteGroup) data files in VirtualStore
hg="$vs/HolteGroup"
rm -rf "$hg"
for f in Common/CManager.mdb Common/Project.mde "Common/Mitt Firma/Firmaopplysninger.txt" \
    Common/Dokumenter/Maler/Mal.docx Common/Dokumenter/Veiledning.pdf Byggesak.net/Byggesak.net.mdb \
    Anbud/HGAnbud.mdb Anbud/Archive/Anbud2023.mdb Budsjett/HGBudget.mdb HGBudget/HGInvoice.mdb \
    Kontroll/KoFelles.mdb Kontroll/Byggesak.mdb Kontroll/BA.mdb Regnskap/Regnskap.mdb \
    Regnskap/Acctempl.mdb Regnskap/ReBilag.mdb Styringssystem/Handbok.pdf Time/HGTime.mdb \
    Forvaltning/d_fm.mdb Forvaltning/d_ac.mdb Forvaltning/d_iv.mdb Forvaltning/d_ad.mdb Forvaltning/d_cl.mdb; do
    fil "$hg/$f" 2048 "$(basename "$f") Qualeria prosjekt"
done

# The default browser that HKCR\HTTP\shell\open\command names (the code lower-cases the path)
mkdir -p "/Program Files/Internet Explorer"
cp "$bygg/iexplore.exe" "/Program Files/Internet Explorer/iexplore.exe"
ln -sfn "Program Files" "/program files"
ln -sfn "Internet Explorer" "/Program Files/internet explorer"

# Control Panel's "Programs and Features", started as C:\Windows\System32\appwiz.cpl (Mono's
# process start drops the drive letter)
stand_in appwiz.cpl /Windows/System32/appwiz.cpl

# The desktop, with one file to upload
mkdir -p "$DESKTOP"
printf '%s\n' 'Feilrapport fra kunden: Calvidor Total starter ikke.' > "$DESKTOP/feilrapport.txt"

# The registry
mono "$bygg/register.exe"
echo "seeded"
