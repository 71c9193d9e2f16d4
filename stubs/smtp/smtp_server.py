#!/usr/bin/python3
# SMTP stand-in: the mail server that MessageCaster sends through (EmailAccount.MailServer).
# Debian's python3-aiosmtpd with SMTP AUTH (LOGIN, PLAIN) allowed without TLS for one user name
# and password; every message it accepts is stored as a file in MAILDIR/new.
# usage: /usr/bin/python3 stubs/smtp/smtp_server.py HOST:PORT USER PASSWORD MAILDIR
import asyncio
import sys

from aiosmtpd.handlers import Mailbox
from aiosmtpd.smtp import SMTP, AuthResult, LoginPassword

listen, user, password, maildir = sys.argv[1:5]
host, _, port = listen.rpartition(":")


def authenticator(server, session, envelope, mechanism, auth_data):
    ok = isinstance(auth_data, LoginPassword) and (auth_data.login, auth_data.password) == (user.encode(), password.encode())
    return AuthResult(success=ok, handled=False)  # not handled: the server answers 235 or 535


loop = asyncio.new_event_loop()
asyncio.set_event_loop(loop)
loop.run_until_complete(loop.create_server(
    lambda: SMTP(Mailbox(maildir), authenticator=authenticator, auth_require_tls=False, auth_required=True),
    host, int(port)))
loop.run_forever()
