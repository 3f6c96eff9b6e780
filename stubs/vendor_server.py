#!/usr/bin/env python3
"""Stand-in for the vendor's web server (the /prg/sp_*.asp endpoints and the /patch/ downloads).

The client posts to http://203.0.113.25/prg/... and http://203.0.113.10/prg/... through the
system proxy (under Mono the http_proxy variable). This server listens on 127.0.0.1 and takes
those proxy-form requests, so run it and the program in a network namespace of their own:

    unshare -n bash -c 'ip link set lo up
        python3 stubs/vendor_server.py --port 8765 --patch-dir DIR &
        http_proxy=http://127.0.0.1:8765 mono <the program>'

Options: --port N (or the VENDOR_SERVER_PORT variable; default 8765) and --patch-dir DIR, the
folder whose files sp_VersionUp lists and /patch/<name>.zip serves (a file <name>.version
beside a file holds its 4-part version). State is kept in memory only.

Nothing it serves passes the licence check: every licence endpoint refuses, and no serial or
licence key is ever registered here.
"""
import argparse, io, json, os, re, sys, zipfile
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, unquote, urlsplit

PATCH_DIR = None
accounts = {}       # serial -> e-mail of a registered serial; nothing here registers one
languages = {}      # serial -> language code
policies = {}       # licence key (first 8 chars) -> (policy file, policy time)
versionup = {}      # licence key -> (IsAutoVersionUp, CurrentVersionNo)
uploads = {}        # file name -> the bytes of the file last uploaded (multipart) under it

# Every licence answer carries each field the client reads before ErrorCode, empty or zero.
PRODUCT = {"ProdType": "", "IsExpired": 0, "UnixExpireDate": 0, "ExpireRemainDay": 0,
           "USBRemainCount": 0, "UnlimitedLicense": 0}
LINK = {"Link_LicenseKey": "", "Link_PurchaseDate": 0, "Link_LinkDate": 0,
        "Link_YearCount": 0, "Link_USBCount": 0}


def patch_files():
    """The files of the patch folder with their versions, sorted by name."""
    if not PATCH_DIR or not os.path.isdir(PATCH_DIR):
        return []
    files = []
    for name in sorted(os.listdir(PATCH_DIR)):
        path = os.path.join(PATCH_DIR, name)
        if name.endswith(".version") or not os.path.isfile(path):
            continue
        try:
            with open(path + ".version", encoding="utf-8") as f:
                version = f.read().strip()
        except OSError:
            version = None
        files.append((name, path, version))
    return files


def check_product_ver(f):
    return dict(PRODUCT, EventPage="", PayPage="", EMail="", **{"MS2007-PDF": "", "OpenOffice": ""},
                **LINK, ErrorCode=1)


def link_license_key_multi(f):
    return dict(PRODUCT, **LINK, Link_SerialNo="", PurchaseCount=0, UsedCount=0, ErrorCode=2)


def get_password(f):
    email = accounts.get(f.get("SN", ""))
    return {"ErrorCode": 0, "EMail": email} if email else {"ErrorCode": 1}


def change_language_code(f):
    languages[f.get("SN", "")] = f.get("LC", "")
    return {"ErrorCode": 0}


def set_server_policy_info(f):
    key, time = f.get("LKEY", ""), f.get("POLICYTIME", "")
    if not key or not time.lstrip("-").isdigit():
        return {"ErrorCode": 1}
    policies[key] = (f.get("POLICYFILE", ""), int(time))
    return {"ErrorCode": 0}


def get_server_policy_info(f):
    if f.get("LKEY", "") not in policies:
        return {"ErrorCode": 1}
    file, time = policies[f["LKEY"]]
    return {"ErrorCode": 0, "PolicyFile": file, "PolicyTime": time}


def version_up(f):
    return [{"LocalPath": "{application}\\" + name, "ServerPath": "/patch/%s.zip" % name,
             "FileName": name, "Method": "V" if version else "S", "VersionNo": version or "0.0.0.0",
             "Size": os.path.getsize(path), "IsExec": 0, "NeedMessage": 1}
            for name, path, version in patch_files()]


def version_up_list(f):
    auto, current = versionup.get(f.get("LK", ""), (0, ""))
    versions = sorted({v for _, _, v in patch_files() if v} | ({current} if current else set()))
    return [{"IsAutoVersionUp": auto, "CurrentVersionNo": current, "MainVersionNo": v,
             "PatchDownloadURL": ""} for v in versions]


def version_up_set(f):
    key = f.get("LK", "")
    if not key:
        return {"ErrorCode": 1}
    versionup[key] = (1 if f.get("IsVersionUp") == "1" else 0, f.get("VersionNo", ""))
    return {"ErrorCode": 0}


ROUTES = {
    "sp_CheckProduct_Ver": check_product_ver,
    "sp_LinkLicenseKey_Multi": link_license_key_multi,
    "sp_CheckLicense": lambda f: dict(PRODUCT, ErrorCode=1),
    "sp_LinkLicenseKey_Available": lambda f: {"ErrorCode": 2},
    "sp_GetLicenseKey": lambda f: {"ErrorCode": 1},
    "sp_GetPassword": get_password,
    "sp_ChangeLanguageCode": change_language_code,
    "sp_SetServerPolicyInfo": set_server_policy_info,
    "sp_GetServerPolicyInfo": get_server_policy_info,
    "sp_VersionUp": version_up,
    "sp_VersionUp_List": version_up_list,
    "sp_VersionUp_Set": version_up_set,
    "sp_CheckServerDummy": lambda f: {"ErrorCode": 0},
}


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"   # keep-alive and Expect: 100-continue, as the client sends

    def route(self):
        # Proxy-form requests carry the absolute URL; plain requests only the path.
        path = unquote(urlsplit(self.path).path)
        sys.stderr.write("%s %s\n" % (self.command, path))
        return path

    def reply(self, code, body, ctype):
        self.send_response(code)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_POST(self):
        path = self.route()
        body = self.rfile.read(int(self.headers.get("Content-Length") or 0))
        if self.headers.get_content_type() == "multipart/form-data":
            # Each file part: its headers, a blank line, its bytes and the CRLF before the boundary.
            for part in body.split(b"--" + self.headers.get_param("boundary").encode())[1:-1]:
                head, _, data = part.partition(b"\r\n\r\n")
                uploads[re.search(rb'filename="([^"]+)"', head).group(1).decode()] = data[:-2]
            return self.reply(200, b"", "text/plain")
        form = {k: v[0] for k, v in parse_qs(body.decode("utf-8", "replace"), keep_blank_values=True).items()}
        name = path[len("/prg/"):-len(".asp")] if path.startswith("/prg/") and path.endswith(".asp") else ""
        if name not in ROUTES:
            return self.reply(404, b"not found", "text/plain")
        self.reply(200, json.dumps(ROUTES[name](form)).encode("utf-8"), "application/json; charset=utf-8")

    def do_GET(self):
        path = self.route()
        name = path[len("/prg/"):] if path.startswith("/prg/") else ""
        if name in uploads:
            return self.reply(200, uploads[name], "application/octet-stream")
        files = {"/patch/%s.zip" % name: (name, file) for name, file, _ in patch_files()}
        if path not in files:
            return self.reply(404, b"not found", "text/plain")
        name, file = files[path]
        buf = io.BytesIO()
        with zipfile.ZipFile(buf, "w", zipfile.ZIP_DEFLATED) as z:
            z.write(file, name)
        self.reply(200, buf.getvalue(), "application/zip")

    def log_message(self, fmt, *args):
        pass   # route() already logs each request path


def main():
    global PATCH_DIR
    ap = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    ap.add_argument("--port", type=int, default=int(os.environ.get("VENDOR_SERVER_PORT", 8765)))
    ap.add_argument("--patch-dir")
    args = ap.parse_args()
    PATCH_DIR = args.patch_dir
    server = ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    print("listening on 127.0.0.1:%d" % args.port, flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
