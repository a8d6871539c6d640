# STAND-IN for the mail server behind SMTP:*: Debian's aiosmtpd on 127.0.0.1 with implicit TLS,
# accepting any credentials and writing each message it receives to a folder as a .eml file.
# Usage: smtp_server.py PORT CERT_FILE KEY_FILE MAIL_DIR
import os, ssl, sys, time, uuid
from aiosmtpd.controller import Controller
from aiosmtpd.smtp import AuthResult

port, cert, key, mail_dir = int(sys.argv[1]), sys.argv[2], sys.argv[3], sys.argv[4]
os.makedirs(mail_dir, exist_ok=True)


class SaveToFolder:
    async def handle_DATA(self, server, session, envelope):
        for rcpt in envelope.rcpt_tos:
            path = os.path.join(mail_dir, f"{time.time_ns()}-{uuid.uuid4().hex[:8]}.eml")
            with open(path, "wb") as f:
                f.write(f"X-Envelope-To: {rcpt}\r\n".encode() + envelope.original_content)
        return "250 Message accepted"


context = ssl.create_default_context(ssl.Purpose.CLIENT_AUTH)
context.load_cert_chain(cert, key)
controller = Controller(SaveToFolder(), hostname="127.0.0.1", port=port, ssl_context=context,
                        authenticator=lambda *args: AuthResult(success=True), auth_require_tls=False)
controller.start()
print(f"smtp stand-in on 127.0.0.1:{port}, mail to {mail_dir}", flush=True)
try:
    while True:
        time.sleep(3600)
finally:
    controller.stop()
