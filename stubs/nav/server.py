#!/usr/bin/env python3
"""Stand-in for the ERP's OData v3 web service (the real one is a host program that can't be had
here). HTTPS on 127.0.0.1:7448 with the certificate from stubs/setup, for any service root of the
form /<Service>/OData/Company('<name>')/<EntitySet>. It serves the JSON data file given on its
command line ({"user", "password", "companies": {name: {entity set: [rows]}}}) and evaluates what
the program sends: $select, $filter (and, eq, le, gt, startswith, substringof, string, DateTime
and boolean literals), $orderby and server paging with an absolute odata.nextLink. Requests need
Basic authorization with the data file's user and password. Each entity is written as compact
JSON light with the selected fields in order and closes with an ETag, as NAV's page services do.
Dates in the data file may be written {today}, {today+N} or {today-N}."""
import argparse, base64, datetime, hashlib, http.server, json, os, re, ssl, urllib.parse

here = os.path.dirname(os.path.abspath(__file__))


def load(path):
    today = datetime.date.today()

    def day(match):
        offset = int(match.group(2) or 0) * (-1 if match.group(1) == "-" else 1)
        return (today + datetime.timedelta(days=offset)).isoformat()

    with open(path, encoding="utf-8") as f:
        return json.loads(re.sub(r"\{today(?:([+-])(\d+))?\}", day, f.read()))


TOKEN = re.compile(r"\s*(?:(?P<datetime>DateTime'(?P<dt>[^']*)')|'(?P<str>(?:[^']|'')*)'|(?P<num>-?\d+(?:\.\d+)?)(?![\w.])"
                   r"|(?P<name>[A-Za-z_]\w*)|(?P<punct>[(),]))")


def tokenize(text):
    tokens, pos = [], 0
    while pos < len(text):
        if text[pos:].strip() == "":
            break
        match = TOKEN.match(text, pos)
        if not match:
            raise ValueError("bad $filter at: " + text[pos:])
        pos = match.end()
        if match.group("datetime"):
            tokens.append(("lit", parse_datetime(match.group("dt"))))
        elif match.group("str") is not None:
            tokens.append(("lit", match.group("str").replace("''", "'")))
        elif match.group("num"):
            tokens.append(("lit", float(match.group("num"))))
        elif match.group("name"):
            word = match.group("name")
            tokens.append(("lit", word == "true") if word in ("true", "false") else ("name", word))
        else:
            tokens.append(("punct", match.group("punct")))
    return tokens


def parse_datetime(text):
    text = text.rstrip("Z")
    if "." in text:
        text = text[:text.index(".")]
    return datetime.datetime.fromisoformat(text)


class Filter:
    """Recursive descent over the tokens; each node is a function of a row."""

    def __init__(self, text):
        self.tokens, self.pos = tokenize(text), 0
        self.test = self.conjunction()
        if self.pos != len(self.tokens):
            raise ValueError("unexpected " + str(self.tokens[self.pos][1]))

    def next(self, kind=None, value=None):
        if self.pos >= len(self.tokens):
            raise ValueError("$filter ends early")
        token = self.tokens[self.pos]
        if (kind and token[0] != kind) or (value and token[1] != value):
            raise ValueError("expected %s, got %s" % (value or kind, token[1]))
        self.pos += 1
        return token

    def peek(self, value):
        return self.pos < len(self.tokens) and self.tokens[self.pos][1] == value

    def conjunction(self):
        parts = [self.comparison()]
        while self.peek("and"):
            self.next()
            parts.append(self.comparison())
        return lambda row: all(part(row) for part in parts)

    def comparison(self):
        if self.peek("("):
            self.next()
            inner = self.conjunction()
            self.next("punct", ")")
            return inner
        if self.peek("startswith") or self.peek("substringof"):
            function = self.next()[1]
            self.next("punct", "(")
            first = self.operand()
            self.next("punct", ",")
            second = self.operand()
            self.next("punct", ")")
            if function == "startswith":
                return lambda row: text(first(row)).startswith(text(second(row)))
            return lambda row: text(first(row)) in text(second(row))
        left = self.operand()
        op = self.next("name")[1]
        right = self.operand()
        compare = {"eq": lambda a, b: a == b, "le": lambda a, b: a <= b, "gt": lambda a, b: a > b}.get(op)
        if compare is None:
            raise ValueError("unsupported operator " + op)
        return lambda row: compare(*coerce(left(row), right(row)))

    def operand(self):
        kind, value = self.next()
        if kind == "lit":
            return lambda row: value
        if kind == "name":
            return lambda row: row.get(value)
        raise ValueError("unexpected " + value)


def text(value):
    return "" if value is None else str(value)


def coerce(a, b):
    """Brings a field value to the literal's type: date-times, numbers and booleans."""
    for x, y, swap in ((a, b, False), (b, a, True)):
        if isinstance(y, datetime.datetime) and isinstance(x, str):
            x = parse_datetime(x)
        elif isinstance(y, float) and not isinstance(y, bool) and isinstance(x, (str, int)) and not isinstance(x, bool):
            x = float(x)
        else:
            continue
        return (y, x) if swap else (x, y)
    return a, b


class Handler(http.server.BaseHTTPRequestHandler):
    data = None
    page_size = 1000

    def send(self, status, body):
        payload = json.dumps(body, ensure_ascii=False, separators=(",", ":")).encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "application/json;odata=minimalmetadata;streaming=true;charset=utf-8")
        self.send_header("Content-Length", str(len(payload)))
        self.end_headers()
        self.wfile.write(payload)

    def error(self, status, message):
        self.send(status, {"odata.error": {"code": "", "message": {"lang": "en-US", "value": message}}})

    def do_GET(self):
        expected = "Basic " + base64.b64encode((self.data["user"] + ":" + self.data["password"]).encode()).decode()
        if self.headers.get("Authorization", "").strip() != expected:
            self.send_response(401)
            self.send_header("WWW-Authenticate", 'Basic realm="ERP"')
            self.send_header("Content-Length", "0")
            self.end_headers()
            return
        raw_path, _, raw_query = self.path.partition("?")
        match = re.fullmatch(r"/(\w+)/OData/Company\('(.+)'\)/(\w+)", urllib.parse.unquote(raw_path))
        company = match and self.data["companies"].get(match.group(2))
        if not company or match.group(3) not in company:
            return self.error(404, "No entity set at " + urllib.parse.unquote(raw_path))
        service, name, entity_set = match.groups()
        query = dict(urllib.parse.parse_qsl(raw_query, keep_blank_values=True))
        rows = company[entity_set]
        try:
            if query.get("$filter"):
                test = Filter(query["$filter"]).test
                rows = [row for row in rows if test(row)]
            for part in reversed([p.strip() for p in query.get("$orderby", "").split(",") if p.strip()]):
                field, _, direction = part.partition(" ")
                rows = sorted(rows, key=lambda row: row.get(field) if isinstance(row.get(field), (int, float)) else text(row.get(field)),
                              reverse=direction.strip().lower() == "desc")
        except (ValueError, TypeError) as problem:
            return self.error(400, str(problem))
        fields = [f.strip() for f in query["$select"].split(",")] if query.get("$select") else None
        skip = int(query.get("$skiptoken", "0"))
        page = rows[skip:skip + self.page_size]
        values = []
        for row in page:
            entity = {f: row.get(f) for f in fields} if fields else dict(row)
            entity["ETag"] = "16;" + base64.b64encode(hashlib.md5(json.dumps(row, sort_keys=True).encode()).digest()).decode() + ";"
            values.append(entity)
        host = self.headers.get("Host", "127.0.0.1:%d" % self.server.server_address[1])
        body = {"odata.metadata": "https://%s/%s/OData/$metadata#Company('%s')/%s" % (host, service, urllib.parse.quote(name), entity_set),
                "value": values}
        if skip + self.page_size < len(rows):
            rest = "&".join(p for p in raw_query.split("&") if not p.startswith("$skiptoken="))
            body["odata.nextLink"] = "https://%s%s?%s&$skiptoken=%d" % (host, raw_path, rest, skip + self.page_size)
        self.send(200, body)

    def log_message(self, format, *args):
        if not self.server.quiet:
            super().log_message(format, *args)


def main():
    parser = argparse.ArgumentParser()
    parser.add_argument("data", nargs="?", default=os.path.join(here, "sample.json"))
    parser.add_argument("--port", type=int, default=7448)
    parser.add_argument("--page-size", type=int, default=1000)
    parser.add_argument("--certs", default="/var/lib/dailyreport-stubs/certs")
    parser.add_argument("--quiet", action="store_true")
    args = parser.parse_args()
    Handler.data, Handler.page_size = load(args.data), args.page_size
    context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    context.load_cert_chain(os.path.join(args.certs, "server.crt"), os.path.join(args.certs, "server.key"))
    server = http.server.ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    server.quiet = args.quiet
    server.socket = context.wrap_socket(server.socket, server_side=True)
    print("ERP stand-in on https://127.0.0.1:%d, page size %d" % (args.port, args.page_size), flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
