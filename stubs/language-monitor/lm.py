#!/usr/bin/env python3
"""Stands in for the printer driver's language monitor (a host we do not rebuild).

It sends NordeTia the nordetiaRequest messages a print job sends over \\\\.\\pipe\\kyoceradocumentsolutions\\nordetia
and listens on the language monitor's own pipe \\\\.\\pipe\\kyoceradocumentsolutions\\language_monitor, printing each
language_monitorRequest NordeTia sends (lmn_gartedor_job_id, lmn_gartedor_exit, lmn_gartedor_device_status); it
answers lmn_gartedor_device_status with gartedor_lnm_device_info, as the driver does.
Pipes are the Win32 stand-in's Unix sockets: \\\\.\\pipe\\a\\b is $NORDETIA_PIPE_DIR/a_b (default /tmp/nordetia-pipes).

Usage: lm.py PRINTER MESSAGE...   or   lm.py PRINTER -f FILE   (one message a line)
Messages (the job is the one of the last init):
  init[:JOB NAME[:CLIENT]]   gartedor_lnm_init; waits for the job id NordeTia answers
                             (CLIENT: address of the print client the job comes from, for a shared printer)
  user_info:USER             gartedor_lnm_user_info
  page:N | job_sent:N        gartedor_lnm_page / gartedor_lnm_job_sent with N pages
  job_status:STATUS[:PAGES]  gartedor_lnm_job_status_event (e.g. PRINTING, COMPLETED)
  device_alert:ID[:TYPE]     gartedor_lnm_device_alert_event
  device_info[:PRODUCT]      gartedor_lnm_device_info
  raw:TEXT                   TEXT as it is (e.g. a malformed message)
  wait:SECONDS               waits (replies are printed meanwhile); the stand-in waits 1 s after the last message
"""
import os, re, socket, sys, threading, time
from xml.etree import ElementTree
from xml.sax.saxutils import escape

NS = "http://www.printvendor.example/ws/status_monitor/nordetia"
job = {"name": "Test Page", "id": ""}
job_ids = []
got_job_id = threading.Event()


def socket_path(pipe):
    return os.path.join(os.environ.get("NORDETIA_PIPE_DIR") or "/tmp/nordetia-pipes",
                        re.sub(r"[\\/]+", "_", pipe[9:]).lower())


def ident(printer):
    return ("<identification_information><printer_name>%s</printer_name><job_name>%s</job_name>"
            "<job_reference_id>%s</job_reference_id></identification_information>"
            % (escape(printer), escape(job["name"]), escape(job["id"])))


def send(text):
    with socket.socket(socket.AF_UNIX) as s:
        s.connect(socket_path(r"\\.\pipe\kyoceradocumentsolutions\nordetia"))
        s.sendall(text.encode("utf-8"))
    print("sent " + text[:200], flush=True)


def request(printer, op, body=""):
    send('<?xml version="1.0" encoding="UTF-8"?><nordetiaRequest xmlns="%s"><gartedor_lnm_%s>%s%s</gartedor_lnm_%s>'
         "</nordetiaRequest>" % (NS, op, ident(printer), body, op))


def device_info(printer, product):
    p = escape(product or printer)
    request(printer, "device_info", "<information><product_name><name>%s</name><absolute_name>%s</absolute_name>"
            "</product_name></information>" % (p, p))


def listen(server, printer):
    while True:
        conn, _ = server.accept()
        with conn:
            data = b"".join(iter(lambda: conn.recv(65536), b""))
        text = data.decode("utf-8", "replace").rstrip("\0").strip()
        try:
            op = ElementTree.fromstring(text)[0]
        except (ElementTree.ParseError, IndexError):
            print("received (not XML) " + text, flush=True)
            continue
        print("received %s: %s" % (op.tag.split("}")[-1], text), flush=True)
        if op.tag == "{%s}lmn_gartedor_job_id" % NS:
            job_ids.append(op.findtext("{%s}job_reference_id" % NS) or "")
            got_job_id.set()
        elif op.tag == "{%s}lmn_gartedor_device_status" % NS:
            device_info(printer, "")


def run(printer, message):
    op, _, arg = message.partition(":")
    a = arg.split(":")
    if op == "init":
        job["name"], job["id"] = a[0] or "Test Page", ""
        got_job_id.clear()
        request(printer, "init", "<userid></userid><password></password><OEMResID>KDC</OEMResID>" +
                ("<client_address>%s</client_address>" % escape(a[1]) if len(a) > 1 else ""))
        if not got_job_id.wait(30):
            sys.exit("no job id from NordeTia")
        job["id"] = job_ids[-1]
        print("job id " + job["id"], flush=True)
    elif op == "user_info":
        request(printer, op, "<user_information><userid>%s</userid><password></password></user_information>" % escape(arg))
    elif op in ("page", "job_sent"):
        request(printer, op, "<page_count>%d</page_count>" % int(arg))
    elif op == "job_status":
        pages = "<optional_information><printed_pages>%d</printed_pages></optional_information>" % int(a[1]) if len(a) > 1 else ""
        request(printer, "job_status_event", "<information><job_status><status>%s</status><complete_information>%s"
                "</complete_information></job_status>%s</information>" % (escape(a[0]), escape(a[0]), pages))
    elif op == "device_alert":
        request(printer, "device_alert_event", "<information><status_identifier>%s</status_identifier><type>%s</type>"
                "<priority>1</priority></information>" % (escape(a[0]), escape(a[1] if len(a) > 1 else "warning")))
    elif op == "device_info":
        device_info(printer, arg)
    elif op == "raw":
        send(arg)
    elif op == "wait":
        time.sleep(float(arg))
    else:
        sys.exit("unknown message " + message)


def main():
    if len(sys.argv) < 3:
        sys.exit(__doc__)
    printer = sys.argv[1]
    messages = sys.argv[2:]
    if messages[0] == "-f":
        with open(messages[1], encoding="utf-8") as f:
            messages = [line.strip() for line in f if line.strip() and not line.startswith("#")]
    path = socket_path(r"\\.\pipe\kyoceradocumentsolutions\language_monitor")
    os.makedirs(os.path.dirname(path), exist_ok=True)
    if os.path.exists(path):
        os.unlink(path)
    server = socket.socket(socket.AF_UNIX)
    server.bind(path)
    server.listen(16)
    threading.Thread(target=listen, args=(server, printer), daemon=True).start()
    try:
        for message in messages:
            run(printer, message)
        time.sleep(1)
    finally:
        os.unlink(path)


if __name__ == "__main__":
    main()
