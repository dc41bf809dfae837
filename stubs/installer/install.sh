#!/usr/bin/env bash
# STAND-IN for the PALIDIN Windows installer. It writes what the installer leaves behind, for a
# run on this machine under Mono:
#  - the registry values under HKLM\Software\SolteTo\PALIDIN (unit key PALIDINUnitKey, a new GUID
#    unless one is there already; DOCENGINE; TENANTID) in Mono's file registry, in the folder
#    that MONO_REGISTRY_PATH must then name (<run-dir>/registry);
#  - the licence file ZENVILIX.licx beside DaldaLor.exe (the JSON TenantDetails the app reads
#    and writes: TenantId, SubscriptionKey, Edition, EnterpriseEndpoint -> the API stand-in);
#  - the unit's record, its tenant and customer in the API stand-in's data folder;
#  - the exe's .config settings that point at this machine, and the scanner stand-in's drop folder.
# It makes no licence key.
#
# usage: stubs/installer/install.sh <install-dir> <run-dir> [--engine ACUANT|DRARIMEX]
#            [--edition base|enterprise] [--tenant GUID|none] [--port 5080]
#            [--api-data DIR (default <run-dir>/api)] [--subscription-key KEY]
# e.g.   stubs/installer/install.sh DaldaLor/bin/Release/net48 .run --edition enterprise
set -euo pipefail
exec python3 - "$@" <<'PY'
import argparse, json, os, socket, sys, uuid
import xml.etree.ElementTree as ET

p = argparse.ArgumentParser(prog="install.sh")
p.add_argument("install_dir")
p.add_argument("run_dir")
p.add_argument("--engine", default="ACUANT", type=str.upper, choices=["ACUANT", "DRARIMEX"])
p.add_argument("--edition", default="base", choices=["base", "enterprise", "enterprise onpremise"])
p.add_argument("--tenant", default=None, help="tenant GUID; default a new one; 'none' for no tenant")
p.add_argument("--port", default=5080, type=int)
p.add_argument("--api-data", default=None)
p.add_argument("--subscription-key", default=None)
a = p.parse_args()

install = os.path.abspath(a.install_dir)
run = os.path.abspath(a.run_dir)
api = os.path.abspath(a.api_data or os.path.join(run, "api"))
registry = os.path.join(run, "registry")
endpoint = f"http://127.0.0.1:{a.port}"
os.makedirs(install, exist_ok=True)

# --- Mono's file registry: <MONO_REGISTRY_PATH>/LocalMachine/<key path, lower case>/values.xml,
# <values><value name="N" type="string">text</value>...</values> (as Mono's own RegistryKey writes it).
key_dir = os.path.join(registry, "LocalMachine", "software", "solteto", "palidin")
values_xml = os.path.join(key_dir, "values.xml")

def read_values():
    if not os.path.exists(values_xml):
        return ET.Element("values")
    return ET.parse(values_xml).getroot()

def set_value(root, name, text):
    v = next((e for e in root.findall("value") if e.get("name") == name), None)
    if v is None:
        v = ET.SubElement(root, "value", name=name)
    v.set("type", "string")
    v.text = text

root = read_values()
unit_el = next((e for e in root.findall("value") if e.get("name") == "PALIDINUnitKey"), None)
unit_id = str(uuid.UUID(unit_el.text)) if unit_el is not None and unit_el.text else str(uuid.uuid4())

def load(path):
    if os.path.exists(path):
        with open(path) as f:
            return json.load(f)
    return None

def save(path, obj):
    os.makedirs(os.path.dirname(path), exist_ok=True)
    with open(path, "w") as f:
        json.dump(obj, f, indent=2)

unit_path = os.path.join(api, "units", unit_id + ".json")
unit = load(unit_path) or {"UnitId": unit_id, "TeamViewerAllowed": True, "UpdatesAllowed": True}
if a.tenant is None:
    tenant_id = unit.get("TenantId") or str(uuid.uuid4())
elif a.tenant.lower() == "none":
    tenant_id = None
else:
    tenant_id = str(uuid.UUID(a.tenant))

set_value(root, "PALIDINUnitKey", unit_id)
set_value(root, "DOCENGINE", a.engine)
for e in [e for e in root.findall("value") if e.get("name") == "TENANTID"]:
    root.remove(e)
if tenant_id:
    set_value(root, "TENANTID", tenant_id)
os.makedirs(key_dir, exist_ok=True)
ET.ElementTree(root).write(values_xml, encoding="unicode")

# --- the API stand-in's data: the unit, its tenant and customer (see stubs/EnterpriseApi/Routes.cs).
subscription_key = a.subscription_key
if tenant_id:
    tenant_path = os.path.join(api, "tenants", tenant_id + ".json")
    tenant = load(tenant_path) or {"TenantId": tenant_id, "Name": "Tenant " + tenant_id[:8]}
    tenant["Edition"] = a.edition
    if subscription_key:
        tenant["SubscriptionKey"] = subscription_key
    subscription_key = tenant.get("SubscriptionKey")
    save(tenant_path, tenant)
    customer_path = os.path.join(api, "customers", tenant_id + ".json")
    customer = load(customer_path) or {"TenantId": tenant_id, "Name": tenant["Name"], "Engine": a.engine, "EngineLicenseKey": None}
    save(customer_path, customer)
unit.update({"TenantId": tenant_id, "Name": unit.get("Name") or socket.gethostname(), "Engine": a.engine, "Edition": a.edition})
save(unit_path, unit)

# --- ZENVILIX.licx beside the exe: the JSON that TenantDetailsManager.WriteTenantFile writes
# (JsonConvert of TenantDetails; plain JSON, nothing encoded).
with open(os.path.join(install, "ZENVILIX.licx"), "w") as f:
    json.dump({"TenantId": tenant_id, "SubscriptionKey": subscription_key,
               "Edition": a.edition, "EnterpriseEndpoint": endpoint}, f, separators=(",", ":"))

# --- DaldaLor.exe.config: settings that point the exe at this machine, written as applicationSettings
# of DaldaLor.Properties.Settings.
config_settings = {
    "EnterpriseEndpoint": endpoint,
    # No error tracking from a run here: an empty DSN switches Sentry off (the code's value is a placeholder).
    "SentryDsn": "",
    # Log upload goes to Azurite's blob service on this machine (its well-known development account).
    "LogStorageUrl": "http://127.0.0.1:10000/devstoreaccount1/desktoplogs/",
    "LogStorageAccount": "devstoreaccount1",
    "LogStorageKey": "Eby8vdM02xNOcqFlqUwJPLlmEtlCDXJ1OUzFT50uSRZ6IFsuFq2UVErCz4I6tq/K1SZFPTOtr/KBHBeksoGMGw==",
}

def write_xml(tree, path):
    # ElementTree names the build's binding-redirect namespace "ns0:", which Mono's config reader
    # refuses: write it back as the default namespace of <assemblyBinding>.
    text = ET.tostring(tree.getroot(), encoding="unicode")
    text = text.replace(' xmlns:ns0="urn:schemas-microsoft-com:asm.v1"', "")
    text = text.replace("<ns0:assemblyBinding>", '<assemblyBinding xmlns="urn:schemas-microsoft-com:asm.v1">')
    text = text.replace("<ns0:", "<").replace("</ns0:", "</")
    with open(path, "w", encoding="utf-8") as f:
        f.write('<?xml version="1.0" encoding="utf-8"?>\n' + text)

def config_tree(path, section, settings):
    if os.path.exists(path):
        tree = ET.parse(path)
        conf = tree.getroot()
    else:
        conf = ET.Element("configuration")
        tree = ET.ElementTree(conf)
    groups = conf.find("configSections/sectionGroup[@name='applicationSettings']")
    if groups is None:
        sections = conf.find("configSections")
        if sections is None:
            sections = ET.Element("configSections")
            conf.insert(0, sections)
        groups = ET.SubElement(sections, "sectionGroup", name="applicationSettings",
                               type="System.Configuration.ApplicationSettingsGroup, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089")
    if groups.find(f"section[@name='{section}']") is None:
        ET.SubElement(groups, "section", name=section, requirePermission="false",
                      type="System.Configuration.ClientSettingsSection, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089")
    app = conf.find("applicationSettings")
    if app is None:
        app = ET.SubElement(conf, "applicationSettings")
    sec = app.find(section)
    if sec is None:
        sec = ET.SubElement(app, section)
    for name, value in settings.items():
        s = sec.find(f"setting[@name='{name}']")
        if s is None:
            s = ET.SubElement(sec, "setting", name=name, serializeAs="String")
            ET.SubElement(s, "value")
        s.find("value").text = str(value)
    return tree

cfg = os.path.join(install, "DaldaLor.exe.config")
tree = config_tree(cfg, "DaldaLor.Properties.Settings", config_settings)

# --- What the engine's installer leaves: its log folder, which Support > Submit copies (SupportPanel.CopyFile),
# and for AssureID its document library (KeyStrings.LIBRARY_PATH, which the start checks). Mono takes a C:\
# path as one name in the working folder, so PALIDIN starts in <run-dir>. Then the scanner stand-in's drop
# folder (appSettings AssureIDScanFolder, see stubs/AssureID/Scanning.cs).
if a.engine == "ACUANT":
    os.makedirs(os.path.join(run, r"C:\Users\Public\Documents\My AssureID Data\logs"), exist_ok=True)
    open(os.path.join(run, r"C:\Program Files\Acuant\AssureID\library\DocumentLibrary.ats"), "a").close()
else:
    os.makedirs(os.path.join(run, r"C:\ProgramData\Drarimex\Logs\TrueAuthentication"), exist_ok=True)
scans = os.path.join(run, "scans")
os.makedirs(scans, exist_ok=True)
conf = tree.getroot()
app = conf.find("appSettings")
if app is None:
    app = ET.SubElement(conf, "appSettings")
add = app.find("add[@key='AssureIDScanFolder']")
if add is None:
    add = ET.SubElement(app, "add", key="AssureIDScanFolder")
add.set("value", scans)
write_xml(tree, cfg)

print(f"unit {unit_id}  tenant {tenant_id}  edition {a.edition}  engine {a.engine}")
print(f"licence file {os.path.join(install, 'ZENVILIX.licx')} -> {endpoint}")
print(f"API data {api}")
print(f"scan folder {scans}")
print(f"export MONO_REGISTRY_PATH={registry}")
PY
