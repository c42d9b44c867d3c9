#!/usr/bin/env python3
"""Stand-in for the maker's server that IPviaEmailClient asks for the remote computer's IP.

It is not the real service: it answers, on localhost only, the three pages that General.cs
calls, from an accounts file of its own, and it stands in for the billing service too
(an account is paid only where its file gives a subscription expiry).

Usage: python3 stubs/lookup_server.py stubs/users.txt

The accounts file is tab-separated: a header line, then one account a line with the columns
userid, password, registered, subscribed ("Non iscritto" or a date), ip_detected, ip, port,
client_started (true/false), computer_id, subscription_expiry, trial_start.
Dates are written as the server's culture, it-IT, writes them: dd/MM/yyyy HH:mm:ss.
"""
import csv
import datetime
import string
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

PORT = 8108
CULTURE = "it-IT"
CLIENT_PAGE = "http://localhost:%d/DynamicIPforClient.aspx?userid=" % PORT
BLOCK = 1108
KEY_INDEX = 108
FILLER = (string.ascii_letters + string.digits) * (BLOCK // 62 + 1)


def encode(text):
    """Writes text in the form that General.DecriptaStringa reads: one block a character."""
    blocks = []
    for c in text:
        block = list(FILLER[:BLOCK])
        block[KEY_INDEX + 2 + ord(FILLER[KEY_INDEX])] = chr(ord(c) + KEY_INDEX)
        blocks.append("".join(block))
    return "".join(blocks)


def now():
    return datetime.datetime.now().strftime("%d/%m/%Y %H:%M:%S")


def load_accounts(path):
    with open(path, newline="", encoding="utf-8") as f:
        return {row["userid"]: row for row in csv.DictReader(f, delimiter="\t")}


class Handler(BaseHTTPRequestHandler):
    accounts = {}

    def do_GET(self):
        url = urlsplit(self.path)
        query = parse_qs(url.query, keep_blank_values=True)
        if url.path == "/SystemCulture.aspx":
            self.answer(CULTURE)
        elif url.path == "/DynamicIPforClient.aspx":
            userid = query.get("userid", [""])[0]
            if userid == "" and "password" not in query:
                self.answer(encode(CLIENT_PAGE))
            else:
                self.answer(self.lookup(userid, query.get("password", [None])[0]))
        else:
            self.send_error(404)

    def lookup(self, userid, password):
        account = self.accounts.get(userid)
        if account is None or account["password"] != password:
            return "missing"
        return "\r\n".join([
            "OK",
            account["registered"],
            now(),
            account["subscribed"],
            account["ip_detected"],
            account["ip"],
            account["port"],
            account["client_started"],
            account["computer_id"],
            account["subscription_expiry"],
            account["trial_start"],
            now(),
        ])

    def answer(self, text):
        body = text.encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/plain; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


def main():
    if len(sys.argv) != 2:
        sys.exit("usage: lookup_server.py ACCOUNTS_FILE")
    Handler.accounts = load_accounts(sys.argv[1])
    server = ThreadingHTTPServer(("localhost", PORT), Handler)
    print("listening on %s" % CLIENT_PAGE, flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
