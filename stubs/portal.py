#!/usr/bin/env python3
"""Stand-in for the three servers that the program talks to and that can't be had here: the portal
API (API.SERVER), the passport (API.EVRITRA_ID_SERVER) and the mall (getcoins).

Run: python3 stubs/portal.py PORT, then start the program with http_proxy=http://127.0.0.1:PORT,
so every URL in the code and App.config stays as it is; requests come proxy-style and are told
apart by host and path. State lives in memory: two users, three tasks each, one notice.
Standard library only."""
import datetime
import json
import struct
import sys
import threading
import time
import zlib
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

BONUS = {'homepage': 5, 'cleanup': 10, 'launchPrivilege': 5}
TITLES = {'homepage': '访问管家首页', 'cleanup': '垃圾清理', 'launchPrivilege': '启动特权'}


def new_user(ticket, account, uid, nickname, coins):
    tasks = [{'id': str(n), 'appid': 'pcmanager', 'taskid': t, 'title': TITLES[t], 'bonus': str(BONUS[t]),
              'status': '0', 'exefile': 'PcManager.exe'} for n, t in enumerate(BONUS, 1)]
    return {'ticket': ticket, 'account': account, 'uid': uid, 'nickname': nickname, 'coins': coins,
            'days_all': 3, 'days_continue': 1, 'last_sign': None, 'tasks': tasks}


USERS = [new_user('ST-alice', '10001', 'u1', 'Alice', 25), new_user('ST-bob', '10002', 'u2', 'Bob', 30)]
NOTICE = {'activity_id': 'a1', 'activity_title': '签到送金币活动开始啦'}
TOKENS = set()
LOCK = threading.Lock()


def find(key, value):
    return next((u for u in USERS if value and u[key] == value), None)


def avatar_png(size=48):
    row = b'\0' + b'\x30\x90\xe0' * size
    def chunk(kind, data):
        return struct.pack('>I', len(data)) + kind + data + struct.pack('>I', zlib.crc32(kind + data))
    return (b'\x89PNG\r\n\x1a\n' + chunk(b'IHDR', struct.pack('>IIBBBBB', size, size, 8, 2, 0, 0, 0))
            + chunk(b'IDAT', zlib.compress(row * size)) + chunk(b'IEND', b''))


def error(num, message):
    return {'errorNum': num, 'message': message}


def ok(data):
    return {'errorNum': 0, 'message': 'ok', 'data': data}


def profile(user):
    return ok({'uid': user['uid'], 'nickname': user['nickname'], 'headimgurl': '//portal.example/avatar/%s.png' % user['uid']})


def sign_state(user):
    return {'days_all': user['days_all'], 'days_continue': user['days_continue'],
            'today': 1 if user['last_sign'] == datetime.date.today() else 0}


def portal(method, path, args):
    if path == '/api/v1/activityNotice':
        return ok(NOTICE)
    if path == '/api/v1/apiAuth' and method == 'POST':
        if not args.get('authStr'):
            return error(1, 'authStr为空')
        token = 'tk-%d-%s' % (len(TOKENS) + 1, args['authStr'][:8])
        TOKENS.add(token)
        return ok({'apitoken': token})
    if args.get('apitoken') not in TOKENS:
        return error(401, 'apitoken无效')
    if path == '/api/v1/login' and method == 'POST':
        user = find('ticket', args.get('token'))
        return profile(user) if user and user['account'] == args.get('evritraId') else error(403, '登录信息无效')
    if path.startswith('/api/v1/user/'):
        user = find('account', path.rsplit('/', 1)[1])
        return profile(user) if user and user['ticket'] == args.get('token') else error(404, '用户不存在')
    user = find('uid', args.get('uid'))
    if user is None:
        return error(404, '用户不存在')
    if path == '/api/v1/sign':
        return ok(sign_state(user))
    if path == '/api/v1/signOrder' and method == 'POST':
        today = datetime.date.today()
        if user['last_sign'] == today:
            return error(2, '今天已经签到过了')
        yesterday = user['last_sign'] == today - datetime.timedelta(days=1)
        user['days_continue'] = user['days_continue'] + 1 if yesterday else 1
        user['days_all'] += 1
        user['last_sign'] = today
        user['coins'] += 5
        return ok(sign_state(user))
    if path == '/api/v1/taskOrder' and method == 'GET':
        return ok({'task': user['tasks']})
    if path == '/api/v1/taskOrder' and method == 'POST':
        task = next((t for t in user['tasks'] if t['id'] == args.get('task_id')), None)
        if task is None or task['status'] != '0':
            return error(3, '任务不存在或已完成')
        task['status'] = '1'
        user['coins'] += int(task['bonus'])
        return ok({'task_id': task['id'], 'status': task['status']})
    return None


def passport(args):
    user = find('ticket', args.get('lpsust'))
    if user is None:
        return '<Error><Code>USS-0101</Code><Timestamp>%d</Timestamp></Error>' % time.time()
    return ('<IdentityInfo><AccountID>%s</AccountID><Username>%s</Username><DeviceID></DeviceID>'
            '<verified>1</verified></IdentityInfo>' % (user['account'], user['nickname']))


def mall(args):
    user = find('ticket', args.get('evritraSt'))
    if user is None:
        return {'code': 100001, 'msg': 'evritraSt无效'}
    return {'code': 100000, 'msg': 'ok', 'data': {'coins': user['coins']}}


class Handler(BaseHTTPRequestHandler):
    protocol_version = 'HTTP/1.1'

    def answer(self, method):
        url = urlsplit(self.path)
        host = (url.hostname or self.headers.get('Host', '')).split(':')[0]
        args = {k: v[0] for k, v in parse_qs(url.query).items()}
        if method == 'POST':
            body = self.rfile.read(int(self.headers.get('Content-Length', 0))).decode('utf-8')
            args.update({k: v[0] for k, v in parse_qs(body).items()})
        with LOCK:
            if host == 'passport.example' and url.path == '/interserver/authen/1.2/getaccountid':
                self.send(200, 'text/xml; charset=utf-8', passport(args).encode('utf-8'))
                return
            if host == 'portal.example' and url.path.startswith('/avatar/'):
                self.send(200, 'image/png', avatar_png())
                return
            if host == 'mall.example' and url.path == '/tequan/getcoins':
                result = mall(args)
            elif host == 'portal.example':
                result = portal(method, url.path, args)
            else:
                result = None
        if result is None:
            self.send(404, 'application/json', json.dumps(error(404, 'not found')).encode('utf-8'))
        else:
            self.send(200, 'application/json; charset=utf-8', json.dumps(result, ensure_ascii=False).encode('utf-8'))

    def send(self, status, kind, body):
        self.send_response(status)
        self.send_header('Content-Type', kind)
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_GET(self):
        self.answer('GET')

    def do_POST(self):
        self.answer('POST')


if __name__ == '__main__':
    server = ThreadingHTTPServer(('127.0.0.1', int(sys.argv[1])), Handler)
    print('portal stand-in on 127.0.0.1:%d' % server.server_port, flush=True)
    server.serve_forever()
