#!/usr/bin/env python3
"""Stands in for a network printer (a device NordeTia talks to; we do not rebuild it).

On http://ADDRESS:9090 (a loopback address only) it answers the device web-service operations NordeTia calls
(/ws/km-wsdl/...: device status and information, job management, job log, authentication) from a small state
of its own, accepts WS-Eventing (2004/08) subscriptions to its job status and device alerts, and posts the
events to each subscriber's NotifyTo address when its state changes. It announces itself with a WS-Discovery
(April 2005) Hello when it starts and answers WS-Discovery probes for print devices.

Commands change the state, one a line, on stdin or POSTed to http://ADDRESS:9090/control; each answers the state:
  job REF [NAME]        a print job with job reference id REF arrives (job status PROCESSING)
  done REF [PAGES]      the job ends (COMPLETED / NORMAL, its log is kept)
  alert ID [TYPE] [PRI] raise an alert, e.g. "alert PAPER_EMPTY ERROR 3"
  clear [ID]            clear one alert, or all
  auth METHOD           authentication method (OFF, the default, or e.g. LOCAL: cancel then logs in; the state
                        lists the user tokens logged in)
  refuse [OP RESULT]    answer RESULT to the operation OP from now on, e.g. "refuse cancel_job NOT_CANCELABLE"
                        (no arguments: answer it again)
  hello                 announce again
  state                 only answer the state
"""
import argparse, http.server, json, re, socket, sys, threading, time, urllib.request, uuid
import xml.etree.ElementTree as ET
from xml.sax.saxutils import escape

KM = 'http://www.kyoceramita.com/ws/km-wsdl/'
NS_JOB, NS_STATUS = KM + 'job/job_management', KM + 'status/device_status'
WSE = 'http://schemas.xmlsoap.org/ws/2004/08/eventing'
WSD = 'http://schemas.xmlsoap.org/ws/2005/04/discovery'
WSA04 = 'http://schemas.xmlsoap.org/ws/2004/08/addressing'
WPRT = 'http://schemas.microsoft.com/windows/2006/08/wdp/print'
SOAP12 = 'http://www.w3.org/2003/05/soap-envelope'

parser = argparse.ArgumentParser(description='printer device stand-in')
parser.add_argument('address', nargs='?', default='127.0.0.2')
parser.add_argument('--serial', help='serial number (default: from the address)')
parser.add_argument('--model', default='ECOSYS P3145dn')
parser.add_argument('--uuid', help='endpoint uuid; its WSD port is WSD-<uuid> (default: from the address)')
opt = parser.parse_args()
if not opt.address.startswith('127.'):
    sys.exit('loopback addresses only')
serial = opt.serial or 'SN' + ''.join('%03d' % int(b) for b in opt.address.split('.')[1:])
endpoint = opt.uuid or str(uuid.uuid5(uuid.NAMESPACE_URL, 'printer-stand-in/' + opt.address))
base = 'http://%s:9090' % opt.address

lock = threading.RLock()
state = {'alerts': [], 'jobs': {}, 'log': {}, 'auth': 'OFF', 'logins': [], 'refused': {}, 'subscriptions': {}}
next_job = [1]


def x(tag, *items):
    """<tag>items</tag>; items are strings of XML or values (escaped)."""
    return '<%s>%s</%s>' % (tag, ''.join(i if isinstance(i, str) and i.startswith('<') else escape(str(i)) for i in items), tag.split()[0])


def envelope(wsa, action, body, *headers):
    return ('<s:Envelope xmlns:s="%s" xmlns:a="%s" xmlns:wse="%s"><s:Header><a:Action s:mustUnderstand="1">%s</a:Action>%s</s:Header>'
            '<s:Body>%s</s:Body></s:Envelope>' % (SOAP12, wsa, WSE, action, ''.join(headers), body))


def alert_entries():
    return ''.join(x('information', x('status_identifier', a), x('type', t), x('priority', p)) for a, t, p in state['alerts'])


def post(url, action, body):
    data = envelope('http://www.w3.org/2005/08/addressing', action, body, '<a:To s:mustUnderstand="1">%s</a:To>' % escape(url))
    req = urllib.request.Request(url, data.encode(), {'Content-Type': 'application/soap+xml; charset=utf-8; action="%s"' % action})
    try:
        urllib.request.urlopen(req, timeout=10).read()
        print('event %s -> %s' % (action.rsplit('/', 1)[1], url), flush=True)
    except Exception as e:
        print('event %s -> %s failed: %s' % (action.rsplit('/', 1)[1], url, e), flush=True)


def notify(kind, action, body):
    with lock:
        sinks = [s['notify_to'] for s in state['subscriptions'].values() if s['kind'] == kind and s['expires'] > time.time()]
    for url in sinks:
        threading.Thread(target=post, args=(url, action, body)).start()


def job_event(job, status, complete='', pages=None):
    info = x('identification_information', x('serial_number', serial), x('job_reference_id', job['ref']), x('job_number', job['id']), x('job_name', job['name']))
    info += x('job_status', x('status', status), x('complete_information', complete))
    if pages is not None:
        info += x('optional_information', x('printed_pages', pages))
    notify('job', NS_JOB + '/job_status_information', x('job_status_informationEvent', x('information xmlns="%s"' % NS_JOB, info)))


def alert_event():
    body = x('serial_number', serial) + alert_entries() + x('input_tray_remain_information', x('name', 'CASSETTE1'), x('remain', x('level', 0 if any(a == 'PAPER_EMPTY' for a, _, _ in state['alerts']) else 50)))
    notify('alert', NS_STATUS + '/device_alert_information', x('device_alert_informationEvent', x('information xmlns="%s"' % NS_STATUS, body)))


def end_job(job, result, pages=None):
    del state['jobs'][job['id']]
    state['log'][job['ref']] = dict(job, result=result)
    job_event(job, 'COMPLETED', 'NORMAL' if result == 'OK' else result, pages)


def command(line):
    w = line.split()
    with lock:
        if w and w[0] == 'job' and len(w) > 1:
            job = {'id': next_job[0], 'ref': w[1], 'name': ' '.join(w[2:]) or 'Document'}
            next_job[0] += 1
            state['jobs'][job['id']] = job
            job_event(job, 'PROCESSING')
        elif w and w[0] == 'done' and len(w) > 1:
            for job in [j for j in state['jobs'].values() if j['ref'] == w[1]]:
                end_job(job, 'OK', int(w[2]) if len(w) > 2 else 1)
        elif w and w[0] == 'alert' and len(w) > 1:
            state['alerts'] = [a for a in state['alerts'] if a[0] != w[1]] + [(w[1], w[2] if len(w) > 2 else 'ERROR', int(w[3]) if len(w) > 3 else 1)]
            alert_event()
        elif w and w[0] == 'clear':
            state['alerts'] = [a for a in state['alerts'] if len(w) > 1 and a[0] != w[1]]
            alert_event()
        elif w and w[0] == 'auth' and len(w) > 1:
            state['auth'] = w[1]
        elif w and w[0] == 'refuse':
            state['refused'] = {w[1]: w[2]} if len(w) > 2 else {}
        elif w and w[0] == 'hello':
            hello()
        return json.dumps({'serial': serial, 'endpoint': endpoint, 'alerts': state['alerts'], 'jobs': list(state['jobs'].values()),
                           'log': state['log'], 'auth': state['auth'], 'logins': state['logins'], 'subscriptions': state['subscriptions']})


def operation(op, body, ns):
    """Answer of one device web-service operation: the children of <opResponse>."""
    arg = lambda name: (body.findtext('.//{%s}%s' % (ns, name)) or '').strip()
    ok = x('result', 'SUCCESS')
    if op in state['refused']:
        return x('result', state['refused'][op])
    if op == 'get_alert_information':
        return ok + alert_entries()
    if op == 'get_device_identification_information':
        return ok + x('information', x('product_name', x('name', opt.model), x('absolute_name', opt.model)), x('unique_information', x('serial_number', serial)))
    if op == 'get_device_constitution_information':
        paper = 0 if any(a == 'PAPER_EMPTY' for a, _, _ in state['alerts']) else 50
        tray = lambda name, full, remain: x('input_information', x('name', name), x('absolute_name', full), x('media_size', 'A4'), x('media_type', 'PLAIN'), x('max_capacity', 500), x('remain', remain), x('disable_status', 'ENABLE'), x('open_close_status', 'CLOSE'))
        return ok + x('information', tray('BYPASS', 'MP Tray', x('level', 50)) + tray('CASSETTE1', 'Cassette 1', x('level', paper)),
                      x('output_information', ''), x('toner_information', x('type', 'TONER_CONTAINER_BLACK'), x('name', 'TK-3160'), x('status', x('level', 80))))
    if op in ('create_print_job_status_enumeration', 'create_store_job_status_enumeration'):
        return ok + x('enumeration', 1)
    if op == 'get_print_job_status_list':
        return x('result', 'ALL_GET_COMPLETE') + ''.join(x('job_status', x('common', x('job_id', j['id']), x('job_name', j['name']), x('job_reference_id', j['ref']))) for j in state['jobs'].values())
    if op == 'get_store_job_status_list':
        return x('result', 'ALL_GET_COMPLETE')
    if op == 'cancel_job':
        job = state['jobs'].get(int(arg('job_id') or 0))
        if job is None:
            return x('result', 'NOT_FOUND')
        end_job(job, 'CANCELED')
        return ok
    if op == 'search_job_log_by_reference_id':
        log = state['log'].get(arg('job_reference_id'))
        return ok + (x('print_job_log', x('common', x('job_name', log['name']), x('job_result', log['result']))) if log else '')
    if op == 'get_authentication_status':
        return x('authentication_method', state['auth']) + ok
    if op == 'login_system':
        state['logins'].append('token-' + arg('userid'))
        return x('usertoken', x('token', 'token-' + arg('userid'))) + ok
    if op == 'logout_system' and arg('token') in state['logins']:
        state['logins'].remove(arg('token'))
    return ok  # get_service_information, destroy_*_enumeration, logout_system


def eventing(op, body, headers, path):
    """WS-Eventing on the event sources: answers the body, or None for a fault."""
    ident = next((h.text for h in headers if h.tag == '{%s}Identifier' % WSE), None)
    subs = state['subscriptions']
    if op == 'Subscribe':
        filt = body.find('{%s}Filter' % WSE)
        dialect = filt.get('Dialect', '') if filt is not None else path
        ident = 'uuid:' + str(uuid.uuid4())
        expires = body.findtext('{%s}Expires' % WSE)
        subs[ident] = {'kind': 'job' if 'job' in dialect else 'alert', 'notify_to': body.find('.//{%s}NotifyTo' % WSE)[0].text.strip(),
                       'expires': time.time() + duration(expires)}
        print('subscribed %s %s -> %s' % (ident, subs[ident]['kind'], subs[ident]['notify_to']), flush=True)
        manager = x('wse:SubscriptionManager', x('a:Address', base + path), x('a:ReferenceParameters', x('wse:Identifier', ident)))
        return x('wse:SubscribeResponse', manager, x('wse:Expires', expires) if expires else '')
    if ident not in subs or subs[ident]['expires'] <= time.time():
        return None
    if op == 'Unsubscribe':
        print('unsubscribed %s' % ident, flush=True)
        del subs[ident]
        return ''
    if op == 'Renew':
        subs[ident]['expires'] = time.time() + duration(body.findtext('{%s}Expires' % WSE))
    left = subs[ident]['expires'] - time.time()
    return x('wse:%sResponse' % op, x('wse:Expires', 'PT%dS' % left) if left < 1e9 else '')


def duration(text):
    """Seconds of an xs:duration such as PT1H (none: no expiry)."""
    if not text:
        return 1e10
    m = re.match(r'P(?:(\d+)D)?(?:T(?:(\d+)H)?(?:(\d+)M)?(?:([\d.]+)S)?)?$', text.strip())
    return sum(float(v or 0) * k for v, k in zip(m.groups(), (86400, 3600, 60, 1))) if m else 3600


class Device(http.server.BaseHTTPRequestHandler):
    def do_POST(self):
        data = self.rfile.read(int(self.headers.get('Content-Length') or 0)).decode('utf-8')
        if self.path == '/control':
            return self.reply(200, command(data) + '\n', 'application/json')
        try:
            env = ET.fromstring(data)
            headers = list(env.find('{%s}Header' % SOAP12))
            body = list(env.find('{%s}Body' % SOAP12))
            body = body[0] if body else ET.Element('none')
            action = next(h.text.strip() for h in headers if h.tag.endswith('}Action'))
            wsa = next(h.tag[1:].split('}')[0] for h in headers if h.tag.endswith('}Action'))
            msgid = next((h.text for h in headers if h.tag.endswith('}MessageID')), None)
        except Exception as e:
            return self.reply(400, 'bad request: %s' % e, 'text/plain')
        ns, op = action.rsplit('/', 1)
        with lock:
            if ns == WSE:
                answer, reply_action = eventing(op, body, headers, self.path), action + 'Response'
            else:
                # the Mono dialect of the generated clients: <opResponse> in no namespace, its children in the contract's
                children = ''.join(re.sub(r'^<(\w+)', r'<\1 xmlns="%s"' % ns, c, count=1) for c in split(operation(op, body, ns)))
                answer, reply_action = '<%sResponse>%s</%sResponse>' % (op, children, op), action + 'Response'
        relates = '<a:RelatesTo>%s</a:RelatesTo>' % msgid if msgid else ''
        if answer is None:
            fault = ('<s:Fault><s:Code><s:Value>s:Sender</s:Value><s:Subcode><s:Value>wse:InvalidMessage</s:Value></s:Subcode></s:Code>'
                     '<s:Reason><s:Text xml:lang="en">unknown or expired subscription</s:Text></s:Reason></s:Fault>')
            return self.reply(500, envelope(wsa, wsa + '/fault', fault, relates))
        self.reply(200, envelope(wsa, reply_action, answer, relates))

    def reply(self, code, text, ctype='application/soap+xml; charset=utf-8'):
        data = text.encode('utf-8')
        self.send_response(code)
        self.send_header('Content-Type', ctype)
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, fmt, *args):
        pass


def split(xml):
    """The top-level elements of a string of XML elements."""
    out, depth, start = [], 0, 0
    for m in re.finditer(r'<(/?)[^>]*?(/?)>', xml):
        if m.group(1):
            depth -= 1
        elif not m.group(2):
            depth += 1
        if depth == 0:
            out.append(xml[start:m.end()])
            start = m.end()
    return out


def probe_match(relates_to):
    return discovery_message('ProbeMatches', x('d:ProbeMatches', x('d:ProbeMatch', *discovery_endpoint())), '<a:RelatesTo>%s</a:RelatesTo>' % relates_to, to=WSA04 + '/role/anonymous')


def discovery_endpoint():
    return (x('a:EndpointReference', x('a:Address', 'urn:uuid:' + endpoint)), x('d:Types', 'wprt:PrintDeviceType'),
            x('d:XAddrs', base + '/'), x('d:MetadataVersion', 1))


def discovery_message(name, body, extra='', to='urn:schemas-xmlsoap-org:ws:2005:04:discovery'):
    return envelope(WSA04, WSD + '/' + name, body, '<a:MessageID>urn:uuid:%s</a:MessageID><a:To>%s</a:To>%s' % (uuid.uuid4(), to, extra),
                    '<d:AppSequence InstanceId="%d" MessageNumber="1"/>' % int(time.time())).replace(
        '<s:Envelope ', '<s:Envelope xmlns:d="%s" xmlns:wprt="%s" ' % (WSD, WPRT), 1)


def hello():
    msg = discovery_message('Hello', x('d:Hello', *discovery_endpoint())).encode()
    s = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
    s.setsockopt(socket.IPPROTO_IP, socket.IP_MULTICAST_IF, socket.inet_aton(opt.address))
    s.sendto(msg, ('239.255.255.250', 3702))
    s.close()
    print('hello sent: urn:uuid:%s at %s/' % (endpoint, base), flush=True)


def discovery():
    """Answers the WS-Discovery probes for print devices (what Function Discovery asks)."""
    s = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
    s.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    s.bind(('', 3702))
    s.setsockopt(socket.IPPROTO_IP, socket.IP_ADD_MEMBERSHIP, socket.inet_aton('239.255.255.250') + socket.inet_aton(opt.address))
    while True:
        data, sender = s.recvfrom(65536)
        try:
            env = ET.fromstring(data)
            probe = env.find('{%s}Body/{%s}Probe' % (SOAP12, WSD))
            types = (probe.findtext('{%s}Types' % WSD) or '') if probe is not None else None
            if probe is not None and ('PrintDeviceType' in types or not types.strip()):
                msgid = env.findtext('{%s}Header/{%s}MessageID' % (SOAP12, WSA04))
                s.sendto(probe_match(msgid).encode(), sender)
        except ET.ParseError:
            pass


if __name__ == '__main__':
    server = http.server.ThreadingHTTPServer((opt.address, 9090), Device)
    threading.Thread(target=server.serve_forever, daemon=True).start()
    threading.Thread(target=discovery, daemon=True).start()
    print('printer %s serial %s at %s' % (opt.model, serial, base), flush=True)
    hello()
    for line in sys.stdin:
        print(command(line), flush=True)
    threading.Event().wait()
