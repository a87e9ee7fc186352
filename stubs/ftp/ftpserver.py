#!/usr/bin/python3
# Stand-in for the support FTP server files.example (src/FtpTransferForm.cs, src/ftpkode.cs):
# Debian's pyftpdlib serving one folder with an Upload/ subfolder on 127.0.0.1:21, with the two
# accounts the program names. The read account may list and download, the support account may
# also upload and delete. Folder: first argument, else $SJEKK_FTP_DIR, else /tmp/sjekk-ftp.
# Run: /usr/bin/python3 stubs/ftp/ftpserver.py [FOLDER]   (prints "ready" when listening)
import os
import sys

from pyftpdlib.authorizers import DummyAuthorizer
from pyftpdlib.handlers import FTPHandler
from pyftpdlib.servers import FTPServer

folder = sys.argv[1] if len(sys.argv) > 1 else os.environ.get("SJEKK_FTP_DIR", "/tmp/sjekk-ftp")
os.makedirs(os.path.join(folder, "Upload"), exist_ok=True)

authorizer = DummyAuthorizer()
authorizer.add_user("<ftp-read-user>", "<ftp-read-password>", folder, perm="elr")
authorizer.add_user("<ftp-support-user>", "<ftp-support-password>", folder, perm="elradfmw")

handler = FTPHandler
handler.authorizer = authorizer

server = FTPServer(("127.0.0.1", 21), handler)
print("ready", flush=True)
server.serve_forever()
