# Stand-in for the FTP server that companyInfo.ftpUploadFile and onlineSale send to: Debian's
# pyftpdlib with explicit TLS (FTPS) required on the login and on the data, as the upload asks
# for it. One user, the one the upload sends, may write into the folder given.
# Usage: ftp-server.py CERT_AND_KEY_PEM FOLDER PORT
import sys
from pyftpdlib.authorizers import DummyAuthorizer
from pyftpdlib.handlers import TLS_FTPHandler
from pyftpdlib.servers import FTPServer

authorizer = DummyAuthorizer()
authorizer.add_user('<ftp-user>', '<ftp-password>', sys.argv[2], perm='elradfmwMT')
handler = TLS_FTPHandler
handler.certfile = sys.argv[1]
handler.authorizer = authorizer
handler.tls_control_required = True
handler.tls_data_required = True
FTPServer(('127.0.0.1', int(sys.argv[3])), handler).serve_forever()
