#!/usr/bin/env python3
# STAND-IN data for the updater (PalidinUpdaterManager): what the portal would offer as dependency installers. Uploads
# each file into the blob container the updater downloads from (Azurite here) and lists it in the
# API stand-in's data folder (dependencies/<id>.json, read by Routes.Updater.cs). --blob uploads a
# plain file (e.g. TeamViewerQS.exe) under its own name. The container is made readable by anyone,
# as the TeamViewer download address is.
#
# usage: seed-dependencies.py --data .run/api [--container-url URL] [--account NAME --key KEY]
#            [--file VENDOR:TYPE:VERSION:PATH ...] [--blob PATH ...]
#   VENDOR ACUANT|VERIDOC, TYPE DRIVERS|ENGINE|LIBRARY; the defaults are Azurite's own account.
import argparse, base64, email.utils, hashlib, hmac, json, os, sys, urllib.error, urllib.parse, urllib.request

p = argparse.ArgumentParser(prog="seed-dependencies.py")
p.add_argument("--data", required=True)
p.add_argument("--container-url", default="http://127.0.0.1:10000/devstoreaccount1/palidin-updates")
p.add_argument("--account", default="devstoreaccount1")
p.add_argument("--key", default="Eby8vdM02xNOcqFlqUwJPLlmEtlCDXJ1OUzFT50uSRZ6IFsuFq2UVErCz4I6tq/K1SZFPTOtr/KBHBeksoGMGw==")
p.add_argument("--file", action="append", default=[])
p.add_argument("--blob", action="append", default=[])
a = p.parse_args()


def call(method, url, body=b"", headers=None):
    """One Blob service request signed with the account's shared key."""
    headers = dict(headers or {})
    headers.setdefault("Content-Type", "application/octet-stream")
    headers.update({"x-ms-date": email.utils.formatdate(usegmt=True), "x-ms-version": "2021-12-02"})
    u = urllib.parse.urlsplit(url)
    query = urllib.parse.parse_qsl(u.query)
    resource = f"/{a.account}{u.path}" + "".join(f"\n{k}:{v}" for k, v in sorted(query))
    canon = "".join(f"{k}:{v}\n" for k, v in sorted(headers.items()) if k.startswith("x-ms-"))
    sign = "\n".join([method, "", "", str(len(body)) if body else "", "", headers.get("Content-Type", ""),
                      "", "", "", "", "", ""]) + "\n" + canon + resource
    mac = hmac.new(base64.b64decode(a.key), sign.encode(), hashlib.sha256).digest()
    headers["Authorization"] = f"SharedKey {a.account}:{base64.b64encode(mac).decode()}"
    req = urllib.request.Request(url, data=body, method=method, headers=headers)
    try:
        with urllib.request.urlopen(req) as r:
            return r.status
    except urllib.error.HTTPError as e:
        if e.code == 409:  # the container exists already
            return e.code
        sys.exit(f"{method} {url}: {e.code} {e.read().decode(errors='replace')}")


def upload(name, path):
    with open(path, "rb") as f:
        data = f.read()
    call("PUT", f"{a.container_url}/{urllib.parse.quote(name)}", data, {"x-ms-blob-type": "BlockBlob"})
    print(f"blob {a.container_url}/{name} ({len(data)} bytes)")


call("PUT", a.container_url + "?restype=container", headers={"x-ms-blob-public-access": "blob"})
for spec in a.blob:
    upload(os.path.basename(spec), spec)
for spec in a.file:
    vendor, ftype, version, path = spec.split(":", 3)
    vendor, ftype, name = vendor.upper(), ftype.upper(), os.path.basename(path)
    blob = f"{vendor}/{ftype}/{version}/{name}"
    upload(blob, path)
    record = {"Vendor": vendor, "FileType": ftype, "FileName": name, "Version": version, "BlobName": blob}
    out = os.path.join(a.data, "dependencies", f"{vendor}_{ftype}_{version}.json")
    os.makedirs(os.path.dirname(out), exist_ok=True)
    with open(out, "w") as f:
        json.dump(record, f, indent=2)
    print(f"listed {out}")
