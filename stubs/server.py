#!/usr/bin/env python3
"""Stand-in for the program's account, SMS, avatar, feedback and update servers, which can't be had.

Answers the endpoints EVMEVO's ServerHelper calls, on 127.0.0.1 (port 8765 unless given):
SMS codes are random 6-digit codes printed here, registered users are kept in users.json in the
current folder, replies are compact JSON as the program parses it, and the update endpoints answer
from update.json beside this file (no module updates; the papers version of the shipped latestpaper row),
or from the JSON file given after the port.
"""
import base64, json, os, random, sys, uuid
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlparse

HERE = os.path.dirname(os.path.abspath(__file__))
UPDATE = sys.argv[2] if len(sys.argv) > 2 else os.path.join(HERE, 'update.json')
USERS = 'users.json'
users = json.load(open(USERS, encoding='utf-8')) if os.path.exists(USERS) else {}
codes, avatars = {}, {}


def save():
    with open(USERS, 'w', encoding='utf-8') as f:
        json.dump(users, f, ensure_ascii=False)


def reply(code=0, msg='', **extra):
    return dict(code=code, msg=msg, **extra)


def send_code(mobile):
    codes[mobile] = '%06d' % random.randrange(1000000)
    print('SMS code for %s: %s' % (mobile, codes[mobile]), flush=True)
    return reply()


def api(path, f, base):
    mobile, code = f.get('mobile', ''), f.get('code', '')
    if path == 'mobileExist':
        return reply(0 if mobile in users else 1, '' if mobile in users else '该账号不存在')
    if path == 'sendLoginSms':
        return send_code(mobile) if mobile in users else reply(1, '该账号不存在')
    if path == 'sendRegisterSms':
        return reply(1, '该用户已注册') if mobile in users else send_code(mobile)
    if path in ('checkLoginAuthCode', 'login', 'register'):
        if not code or codes.get(mobile) != code:
            return reply(1, '验证码错误')
        if path == 'register':
            if mobile in users:
                return reply(1, '该用户已注册')
            users[mobile] = dict(userName=f.get('nickName', ''), avatar='', token='')
            save()
            return reply()
        if mobile not in users:
            return reply(1, '该账号不存在')
        if path == 'checkLoginAuthCode':
            return reply()
        user = users[mobile]
        user['token'] = str(uuid.uuid4())
        save()
        return reply(data=dict(accessToken=user['token'], mobile=mobile, rscUrl=base + '/rsc', avatar=user['avatar'], userName=user['userName']))
    user = next((u for u in users.values() if u.get('token') and u['token'] == f.get('token')), None)
    if path == 'userAvatar':
        if user is None:
            return reply(1, '请重新登录')
        name = uuid.uuid4().hex + os.path.splitext(f.get('fileName', ''))[1]
        avatars[name] = base64.b64decode(f.get('file', ''))
        return reply(AvatarPath=dict(url=base + '/avatar/' + name))
    if path == 'usersetting':
        if user is None:
            return reply(1, '请重新登录')
        user['userName'], user['avatar'] = f.get('userName', ''), f.get('avatar', '')
        save()
        return reply()
    if path == 'reback':
        print('Feedback from %s on %s: %s' % (f.get('userId', ''), f.get('questionGUID', ''), f.get('text', '')), flush=True)
        return reply()
    return None


class Handler(BaseHTTPRequestHandler):
    def answer(self, body, status=200, kind='application/json; charset=utf-8'):
        data = body if isinstance(body, bytes) else json.dumps(body, ensure_ascii=False, separators=(',', ':')).encode('utf-8')
        self.send_response(status)
        self.send_header('Content-Type', kind)
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_GET(self):
        path = urlparse(self.path).path
        update = json.load(open(UPDATE, encoding='utf-8'))
        if path == '/api/latestVersion':
            return self.answer(update['modules'])
        if path == '/api/latestPapers':
            return self.answer([dict(Version=update['papers'])])
        if path == '/api/updateFiles':
            return self.answer([])
        name = path.rsplit('/', 1)[-1]
        if path.startswith('/avatar/') and name in avatars:
            return self.answer(avatars[name], kind='application/octet-stream')
        self.answer(reply(1, 'not found'), 404)

    def do_POST(self):
        length = int(self.headers.get('Content-Length') or 0)
        form = {k: v[0] for k, v in parse_qs(self.rfile.read(length).decode('utf-8'), keep_blank_values=True).items()}
        result = api(urlparse(self.path).path.rsplit('/', 1)[-1], form, 'http://%s:%d' % self.server.server_address)
        self.answer(result if result is not None else reply(1, 'not found'), 200 if result is not None else 404)

    def log_message(self, *args):
        pass


if __name__ == '__main__':
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8765
    print('stand-in server on http://127.0.0.1:%d' % port, flush=True)
    ThreadingHTTPServer(('127.0.0.1', port), Handler).serve_forever()
