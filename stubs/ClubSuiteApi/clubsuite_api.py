# Stand-in for the maker's web API (api.clubsuite.example, not reachable from here): a small HTTP server on
# 127.0.0.1 with the routes MELROFEN.Client calls. It accepts the one user and API key it was started with and
# answers with a token, keeps the imports and invoices it is sent in memory under ids it gives them, and answers
# company, version and update-info data from its start arguments.
import argparse
import json
import secrets
import uuid
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit, parse_qs

p = argparse.ArgumentParser()
p.add_argument("--port", type=int, required=True)
p.add_argument("--user", required=True)
p.add_argument("--apikey", required=True)
p.add_argument("--company", required=True, help="company as JSON (company_id, name, currency, locale, country_code, ...)")
p.add_argument("--recent-version", required=True)
p.add_argument("--update-info", required=True, help="text of the update-info page, served as Windows-1252")
args = p.parse_args()
company = json.loads(args.company)
tokens, imports, invoices = set(), {}, {}


class Handler(BaseHTTPRequestHandler):
    def answer(self, status, body=None, ctype="application/json"):
        data = b"" if body is None else body if isinstance(body, bytes) else json.dumps(body).encode()
        self.send_response(status)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def body(self):
        return json.loads(self.rfile.read(int(self.headers.get("Content-Length", 0))) or b"{}")

    def route(self, method):
        url = urlsplit(self.path)
        parts = url.path.strip("/").split("/")
        if method == "GET" and parts == ["updateinfo"]:
            return self.answer(200, args.update_info.encode("cp1252"), "text/plain; charset=windows-1252")
        if method == "POST" and parts == ["api", "apiusers", "authenticate"]:
            req = self.body()
            if req.get("Username") != args.user or req.get("ApiKey") != args.apikey:
                return self.answer(401)
            token = secrets.token_hex(16)
            tokens.add(token)
            return self.answer(200, {"Username": args.user, "CompanyID": company.get("company_id"), "Token": token})
        if method == "POST" and parts == ["api", "coreapi", "register"]:
            self.body()
            return self.answer(201, {"recentversion": args.recent_version,
                                     "updinfourl": "http://%s/updateinfo" % self.headers["Host"]})
        if parts[:2] != ["api", "clubcollect"]:
            return self.answer(404)
        if self.headers.get("Authorization", "").removeprefix("Bearer ") not in tokens:
            return self.answer(401)
        kind, key = parts[2], (parts[3] if len(parts) > 3 else None)
        if method == "GET" and kind == "company":
            return self.answer(200, company)
        store = {"import": imports, "invoice": invoices}.get(kind)
        if store is None:
            return self.answer(404)
        if method == "GET":
            return self.answer(200, store[key]) if key in store else self.answer(404)
        if method == "DELETE" and kind == "import":
            key = parse_qs(url.query).get("importid", [None])[0]
            return self.answer(200) if imports.pop(key, None) else self.answer(404)
        if method == "POST" and kind == "import":
            new = {"import_id": str(uuid.uuid4()), "title": self.body().get("title"), "transmitted": False,
                   "transmitted_at": None, "prepaid_amount_cents": 0, "prepaid_amount_currency": company.get("currency"),
                   "settled_amount_cents": 0, "settled_amount_currency": company.get("currency"), "invoice_ids[]": []}
            imports[new["import_id"]] = new
            return self.answer(201, new)
        if method == "POST" and kind == "invoice":
            new = self.body()
            if new.get("import_id") not in imports:
                return self.answer(404)
            new["invoice_id"] = str(uuid.uuid4())
            new["invoice_number"] = str(len(invoices) + 1)
            invoices[new["invoice_id"]] = new
            imports[new["import_id"]]["invoice_ids[]"].append(new["invoice_id"])
            return self.answer(201, new)
        return self.answer(405)

    def do_GET(self):
        self.route("GET")

    def do_POST(self):
        self.route("POST")

    def do_DELETE(self):
        self.route("DELETE")


ThreadingHTTPServer(("127.0.0.1", args.port), Handler).serve_forever()
