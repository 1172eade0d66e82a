#!/usr/bin/env python3
# Stand-in for the outside hosts the program calls (web.config appSettings point here):
#  - the internet check (InternetCheckURL): any GET answers 200;
#  - the update host (VersionCheckURL, /version): answers the installed version (web.config VersionName), so no
#    update is offered;
#  - the MCA portal (MCAPortalURL): the NCA prefill SOAP service (company by CIN, forms ZS07/ZM07; director by DIN,
#    form ZI29) and the company master / signatory pages of the portal and of its older DCA portal, from its own
#    data file mca-data.json;
#  - the SMS gateway (SMSGatewayURL, /sms): records each message as a JSON line in <run dir>/sms.txt;
#  - the subscription service (SDApiURL, /sd/...): its one-time codes work as an OTP gateway does (send-otp,
#    forgot-password/otp: a 6-digit code recorded as an SMS in sms.txt; forgot-password/otp-email: mailed, through the
#    SMTP server on SMTPPORT, to the address last given with that mobile number; verify-otp: the code of that
#    verification id and mobile number, once, within 2 minutes); everything else it refuses (sign-up, login, password,
#    profile, plans): no account is ever made.
# Usage: online.py PORT SITE_DIR RUN_DIR
import json, os, re, secrets, smtplib, sys, time, urllib.parse
from email.message import EmailMessage
from html import escape
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

PORT, SITE, RUN = int(sys.argv[1]), sys.argv[2], sys.argv[3]
DATA = json.load(open(os.path.join(os.path.dirname(os.path.abspath(__file__)), 'mca-data.json')))


def version():
    m = re.search(r'key="VersionName"\s+value="([^"]*)"', open(os.path.join(SITE, 'web.config')).read())
    return m.group(1) if m else ''


OTPS, EMAILS = {}, {}  # verification id -> (code, mobile, time sent); mobile -> e-mail
REFUSED = '{"message":"Subscription service refused","errors":["Subscription service refused"]}'


def sms(mobile, message, sender):
    with open(os.path.join(RUN, 'sms.txt'), 'a') as f:
        f.write(json.dumps({'mobile': mobile, 'message': message, 'sender': sender}) + '\n')


def otp(path, q):
    """The OTP part of the subscription service: (status, answer), or None for the calls it refuses."""
    mobile = str(q.get('mobile_no') or '')
    if path == '/sd/verify-otp':
        code, to, sent = OTPS.get(q.get('otp_verification_id'), ('', '', 0))
        if code and code == str(q.get('otp') or '') and to == mobile and time.time() - sent <= 120:
            del OTPS[q['otp_verification_id']]
            return 200, q['otp_verification_id']
        return 400, '{"message":"Invalid OTP","errors":["Invalid or expired OTP."]}'
    if path not in ('/sd/send-otp', '/sd/forgot-password/otp', '/sd/forgot-password/otp-email'):
        return None
    if q.get('email_id'):
        EMAILS[mobile] = q['email_id']
    code, vid = '%06d' % secrets.randbelow(10 ** 6), secrets.token_hex(8)
    text = '%s is your OTP to verify your account. It is valid for 2 minutes.' % code
    if path.endswith('otp-email'):
        if mobile not in EMAILS:
            return 404, '{"message":"No e-mail is registered for this mobile number","errors":["No e-mail is registered for this mobile number"]}'
        m = EmailMessage()
        m['From'], m['To'], m['Subject'] = 'no-reply@subscriptions.example', EMAILS[mobile], 'Your OTP'
        m.set_content(text)
        with smtplib.SMTP('127.0.0.1', int(os.environ.get('SMTPPORT', '2525'))) as smtp:
            smtp.send_message(m)
    else:
        sms(mobile, text, q.get('channel') or 'SMS')
    OTPS[vid] = (code, mobile, time.time())
    return 200, vid


def tag(name, body):
    m = re.search(r'<(?:\w+:)?%s>([^<]*)<' % name, body)
    return m.group(1).strip().upper() if m else ''


def prefill(body):
    items = {}
    call = tag('callID', body)
    if call == 'DIN':
        d = DATA['directors'].get(tag('din', body))
        if d:
            items = {'firstName': d['firstName'], 'middleName': d['middleName'], 'familyName': d['familyName'],
                     'dateOfBirth': d['dateOfBirth'], 'pan': d['pan'], 'educationQual': d['educationQual']}
        else:
            items = {'firstName': '', 'middleName': '', 'familyName': '', 'dateOfBirth': '', 'pan': '', 'educationQual': ''}
    else:
        c = DATA['companies'].get(tag('cin', body))
        if c and tag('formID', body) == 'ZM07':
            items = {'companyOrg1': c['name'], 'email': c['email'], 'crDat': c['dateOfIncorporation'] + 'T00:00:00',
                     'typeCompany': c['class'],
                     'companyAddress': '$'.join([c['address1'], c['address2'], c['city'], c['district'], c['pin']])}
        elif c:
            items = {'companyOrg1': c['name'], 'state1': c['state'], 'cityOne': c['city']}
        else:
            items = {'companyOrg1': ''}
    ret = ''.join('<%s>%s</%s>' % (k, escape(v), k) for k, v in items.items())
    if not (items.get('companyOrg1') or items.get('firstName')):
        ret += '<messageDtails><messageText>No record found in MCA for the given %s.</messageText></messageDtails>' % call
    return ('<?xml version="1.0" encoding="UTF-8"?><soap:Envelope xmlns:soap="http://schemas.xmlsoap.org/soap/envelope/">'
            '<soap:Body><ns2:getNCAPrefillDetailsResponse xmlns:ns2="http://ncaprifill.org/wsdl"><return>%s</return>'
            '</ns2:getNCAPrefillDetailsResponse></soap:Body></soap:Envelope>' % ret)


def master_page(cin):
    c = DATA['companies'].get(cin)
    if not c:
        return '<html><body>No record found</body></html>'
    # the rows in the order clsDBOperation.GetDetailsOnline1415 reads them
    rows = [('Company Name', c['name']), ('Registration Number', c['registrationNo']), ('State', c['state']),
            ('City', c['city']), ('Country', 'India'), ('Company Status', c['status']),
            ('Date of Incorporation', c['dateOfIncorporation']), ('Date of Striking Off', ''), ('ICSI Membership', ''),
            ('Company Type', c['companyType']),
            ('Registered Address', '%s, %s %s %s %s IN' % (c['address1'], c['address2'], c['city'], c['stateCode'], c['pin'])),
            ('Email Id', c['email']), ('Whether Listed or not', c['listed']), ('Date of last AGM', c['lastAGM']),
            ('Date of Balance Sheet', c['balanceSheetDate']), ('Tax Payer', '')]
    tr = ''.join('<tr><td>%s</td><td>%s</td></tr>' % (escape(k), escape(v)) for k, v in rows)
    return '<html><body><table id="resultTab1"><tr><th>%s</th></tr>%s</table></body></html>' % (escape(cin), tr)


def dca_master_page(cin):
    c = DATA['companies'].get(cin)
    if not c:
        return '<html><body>No record found</body></html>'
    text = lambda i, v: '<tr><td id="%s">%s</td><td>%s</td></tr>' % (i, i, escape(v))
    combo = lambda i, v: '<tr><td id="%s">%s</td><td><select><OPTION value=\'%s\' selected>%s</OPTION></select></td></tr>' % (i, i, escape(v), escape(v))
    radio = lambda i, v: '<tr><td id="%s">%s</td><td><input type="radio" value="%s" checked></td></tr>' % (i, i, v)
    date = lambda i, v: '<tr><td id="%s">%s</td><td><input value="%s" ></td></tr>' % (i, i, v)
    rows = [text('companyName_lbl', c['name']), combo('RoCCode_lbl', c['roc']), text('RegNumber_lbl', c['registrationNo']),
            combo('CompanyCategory_lbl', c['category']), combo('CompanySubCategory_lbl', c['subCategory']),
            radio('reqdCompanyClass_lbl', c['classText']), text('AuthorisedCapital_lbl', c['authorisedCapital']),
            text('PaidUpCapital_lbl', c['paidUpCapital']), text('NoOfmembers_lbl', '7'),
            date('IncorporationOrEstablishmentDate_lbl', c['dateOfIncorporation']), text('AddressLine1_lbl', c['address1']),
            text('AddressLine2_lbl', c['address2']), text('City_lbl', c['city']), text('State_lbl', c['state']),
            combo('Country_lbl', 'India'), text('Pincode_lbl', c['pin']), text('email_lbl', c['email']),
            radio('IfListed_lbl', 'Y' if c['listed'] == 'Listed' else 'N'), date('AGMDate_lbl', c['lastAGM']),
            date('BalanceSheetDate_lbl', c['balanceSheetDate']), text('Status_lbl', c['status'])]
    return '<html><body><table id="DataBlock1">%s</table></body></html>' % ''.join(rows)


def signatory_page(cin, table='<table id="signatoryDetails">'):
    c = DATA['companies'].get(cin)
    if not c:
        return '<html><body>No record found</body></html>'
    tr = ''
    for din in c['directors']:
        d = DATA['directors'][din]
        name = ' '.join(x for x in (d['firstName'], d['middleName'], d['familyName']) if x)
        tr += '<tr><td>%s</td><td>%s</td><td>%s</td><td>%s</td></tr>' % (din, escape(name), d['designation'], d['appointedOn'])
    return '<html><body>' + table + '<tr><th>DIN</th><th>Name</th><th>Designation</th><th>Date of Appointment</th></tr>%s</table></body></html>' % tr


class Handler(BaseHTTPRequestHandler):
    def answer(self, code, text, ctype='text/html; charset=utf-8'):
        b = text.encode('utf-8')
        self.send_response(code)
        self.send_header('Content-Type', ctype)
        self.send_header('Content-Length', str(len(b)))
        self.end_headers()
        self.wfile.write(b)

    def do_GET(self):
        u = urllib.parse.urlparse(self.path)
        q = urllib.parse.parse_qs(u.query)
        if u.path == '/version':
            return self.answer(200, version(), 'text/plain')
        if u.path.startswith('/sms'):
            msg = {k: v[0] for k, v in q.items()}
            with open(os.path.join(RUN, 'sms.txt'), 'a') as f:
                f.write(json.dumps(msg) + '\n')
            return self.answer(200, 'OK', 'text/plain')
        if u.path.startswith('/sd'):
            return self.answer(403, REFUSED, 'application/json')
        if u.path == '/DCAPortalWeb/dca/CompanyMaster.do':
            return self.answer(200, dca_master_page(q.get('cmpnyID', [''])[0].strip().upper()))
        if u.path == '/DCAPortalWeb/dca/AuthorizedSignDtls.do':
            return self.answer(200, signatory_page(q.get('companyCIN', [''])[0].strip().upper(), '<table class="main-forms">'))
        self.answer(200, '<html><body>OK</body></html>')

    def do_POST(self):
        u = urllib.parse.urlparse(self.path)
        body = self.rfile.read(int(self.headers.get('Content-Length') or 0)).decode('utf-8', 'replace')
        if u.path.startswith('/sd'):
            try:
                r = otp(u.path, json.loads(body or '{}'))
            except ValueError:
                r = None
            return self.answer(r[0], r[1], 'text/plain' if r[0] == 200 else 'application/json') if r else self.answer(403, REFUSED, 'application/json')
        if u.path == '/FOServicesWeb/NCAPrefillService':
            return self.answer(200, prefill(body), 'text/xml; charset=utf-8')
        cin = urllib.parse.parse_qs(body).get('companyID', [''])[0].strip().upper()
        if u.path == '/mcafoportal/viewCompanyMasterData.do':
            return self.answer(200, master_page(cin))
        if u.path == '/mcafoportal/viewSignatoryDetails.do':
            return self.answer(200, signatory_page(cin))
        self.answer(404, 'Not found', 'text/plain')

    def log_message(self, fmt, *args):
        sys.stderr.write('%s %s\n' % (self.command, self.path))


ThreadingHTTPServer(('127.0.0.1', PORT), Handler).serve_forever()
